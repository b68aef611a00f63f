// A small working replacement of the DOTween library (DG.Tweening), which no registry serves:
// tweens that really move, scale and fade over game time, stepped each frame by a hidden
// persistent behaviour and frozen while time stands still.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum LogBehaviour { Default }

    public static class DOTween
    {
        static DOTweenComponent runner;

        public static void Init(bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour) { Runner(); }

        internal static DOTweenComponent Runner()
        {
            if (runner == null) {
                GameObject go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenComponent>();
            }
            return runner;
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        internal List<Tweener> tweens = new List<Tweener>();

        void Update()
        {
            if (Time.deltaTime > 0) {
                tweens.RemoveAll(t => !t.Step(Time.deltaTime));
            }
        }
    }

    // Tweens a value through its getter and setter; a setter may write only its own axis or property.
    public class Tweener
    {
        System.Func<Vector3> get;
        System.Action<Vector3> set;
        Vector3 start, end;
        float duration, delay, elapsed;
        bool begun;

        internal Tweener(System.Func<Vector3> get, System.Action<Vector3> set, Vector3 end, float duration)
        {
            this.get = get;
            this.set = set;
            this.end = end;
            this.duration = duration;
            DOTween.Runner().tweens.Add(this);
        }

        public Tweener SetDelay(float delay)
        {
            this.delay = delay;
            return this;
        }

        // The target jumps at once to the given value (an offset when relative) and tweens back.
        public Tweener From(bool isRelative)
        {
            Vector3 now = get();
            set(isRelative ? now + end : end);
            end = now;
            return this;
        }

        // False once the end value is set.
        internal bool Step(float dt)
        {
            elapsed += dt;
            if (elapsed < delay) {
                return true;
            }
            if (!begun) {
                begun = true;
                start = get();
            }
            float k = duration > 0 ? System.Math.Min(1, (elapsed - delay) / duration) : 1;
            set(k < 1 ? start + (end - start) * k : end);
            return k < 1;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration) =>
            new Tweener(() => target.localPosition, v => target.localPosition.x = v.x, new Vector3(endValue, 0, 0), duration);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration) =>
            new Tweener(() => target.localPosition, v => target.localPosition.y = v.y, new Vector3(0, endValue, 0), duration);

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping) =>
            new Tweener(() => target.localPosition, v => target.localPosition = v, endValue, duration);

        public static Tweener DOScale(this Transform target, float endValue, float duration) =>
            new Tweener(() => target.localScale, v => target.localScale = v, new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOFade(this Image target, float endValue, float duration) =>
            new Tweener(() => new Vector3(target.color.a, 0, 0), v => target.color.a = v.x, new Vector3(endValue, 0, 0), duration);
    }
}
