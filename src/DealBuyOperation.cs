/*
 * Attaches a click handler to its own Button; when the object is tagged "StoreCloseButton", a
 * click hides GameController's store window, and for other tags it does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.EventSystems;

public class DealBuyOperation : MonoBehaviour {

    // Use this for initialization
    void Start() {
        gameObject.GetComponent<Button>().onClick.AddListener(ButtonClicked);
    }

    public void BuyComplete()
    {
    }

    public void BuyFailed(Product product, PurchaseFailureReason failureReason)
    {
    }

    void ButtonClicked()
    {
        if (gameObject.tag.Equals("StoreCloseButton"))
        {
            GameController.GetGameController().storeWindow.SetActive(false);
        }
    }
}
