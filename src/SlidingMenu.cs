/*
 * Arranges four objects in a carousel of four fixed local slots (left, center, right and one above
 * at y 190) and moves every object one slot along on each click, using DOTween tweens. Start sets
 * the slots, positions, scales and fades and fills objArray, so the click methods need Start to
 * have run first. The center object is scaled to 200 with its image visible, while the others sit
 * at scale 4 with their images faded out.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SlidingMenu : MonoBehaviour {
	public GameObject objOne;
	public GameObject objTwo;
	public GameObject objThree;
	public GameObject objFour;
	/// <summary>
	/// Filled in Start and walked by both click methods; a null entry is skipped.
	/// </summary>
	GameObject[] objArray;

	Vector3 leftPos;
	Vector3 centerPos;
	Vector3 rightPos;
	Vector3 outsidePos;
	void Start () {
		leftPos = new Vector3 (-137, 56, 0);
		centerPos = new Vector3 (0, 56, 0);
		rightPos = new Vector3 (137, 56, 0);
		outsidePos = new Vector3 (0, 190, 0);

		objOne.transform.localPosition = centerPos;
		// Center scale 200 here is the same size the click methods tween toward with DOScale(200).
		objOne.transform.localScale = new Vector3 (200, 200, 200);

		objTwo.transform.localPosition = rightPos;
		objTwo.transform.localScale = new Vector3 (4, 4, 1);
		// A zero duration fade makes the image transparent at once, so only the center item shows.
		objTwo.GetComponentInChildren<Image>().DOFade (0, 0);

		objThree.transform.localPosition = leftPos;
		objThree.transform.localScale = new Vector3 (4, 4, 1);
		objThree.GetComponentInChildren<Image>().DOFade (0, 0);

		objFour.transform.localPosition = outsidePos;
		objFour.transform.localScale = new Vector3 (4, 4, 1);
		objFour.GetComponentInChildren<Image> ().DOFade (0, 0);

		objArray = new GameObject[4] {objOne, objTwo, objThree, objFour};
	}
	

	void Update () {
	}

	/// <summary>
	/// Rotates slots left to center, center to right, right to outside, outside to left; from
	/// Start, objThree goes to center, objOne to right, objTwo to outside, objFour to left.
	/// </summary>
	public void ClickMeToSlideLeft(){

		foreach (GameObject i in objArray) {
			if (i != null) {
				// Slots are matched by position, so an object still mid-tween from an earlier
				// click matches no slot and stays where it is.
				if (i.transform.localPosition == leftPos) {
					i.GetComponentInChildren<Image> ().DOFade (1, .2f);
					i.transform.DOLocalMove (centerPos, .3f, false);
					i.transform.DOScale (200, .3f);
					Debug.Log ("Psh");
				} else if (i.transform.localPosition == centerPos) {
					i.GetComponentInChildren<Image> ().DOFade (0, .2f);
					i.transform.DOLocalMove (rightPos, .3f, false);
					i.transform.DOScale (4, .3f);
					Debug.Log ("Psh");
				} else if (i.transform.localPosition == rightPos) {
					// Moves between side slots and outside keep the image faded and the scale at
					// 4.
					i.transform.DOLocalMove (outsidePos, .3f, false);
					Debug.Log ("Psh");
				} else if (i.transform.localPosition == outsidePos) {
					i.transform.DOLocalMove (leftPos, .3f, false);
					Debug.Log ("Psh");
				}
			}
		}
	}

	/// <summary>
	/// Mirror of ClickMeToSlideLeft: right to center, center to left, left to outside, outside to
	/// right.
	/// </summary>
	public void ClickMeToSlideRight(){

		foreach (GameObject i in objArray) {
			if (i != null) {
				if (i.transform.localPosition == rightPos) {
					i.GetComponentInChildren<Image> ().DOFade (1, .2f);
					i.transform.DOLocalMove (centerPos, .3f, false);
					i.transform.DOScale (200, .3f);
					Debug.Log ("Psh");
				} else if (i.transform.localPosition == centerPos) {
					i.GetComponentInChildren<Image> ().DOFade (0, .2f);
					i.transform.DOLocalMove (leftPos, .3f, false);
					i.transform.DOScale (4, .3f);
					Debug.Log ("Psh");
				} else if (i.transform.localPosition == leftPos) {
					i.transform.DOLocalMove (outsidePos, .3f, false);
					Debug.Log ("Psh");
				} else if (i.transform.localPosition == outsidePos) {
					i.transform.DOLocalMove (rightPos, .3f, false);
					Debug.Log ("Psh");
				}
			}
		}
	}
}
