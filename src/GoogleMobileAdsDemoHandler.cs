using GoogleMobileAds.Api;
using UnityEngine;

public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler {
  // All purchased test SKUs are valid.
  private readonly string[] validSkus =
      new string[] { "android.test.purchased" };

  public void OnInAppPurchaseFinished(IInAppPurchaseResult result) {
    result.FinishPurchase();
    GoogleMobileAdsDemoScript.OutputMessage =
        "Purchase Succeeded! Credit user here.";
  }

  /// <summary>
  /// Only an exact, case-sensitive match with an entry in validSkus returns true. Any other SKU,
  /// null included, returns false.
  /// </summary>
  public bool IsValidPurchase(string sku) {
    foreach (string validSku in validSkus) {
      if (sku == validSku) {
        return true;
      }
    }
    return false;
  }

  public string AndroidPublicKey {
    // Set this to your Base64 encoded public key.
    get { return null; }
  }
}
