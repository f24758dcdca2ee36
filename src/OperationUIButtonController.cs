using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class OperationUIButtonController : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.GetComponent<Button>().onClick.AddListener(Clicked);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    private void Clicked()
    {
        if (name.Equals("WriteReview"))
        {
            RateToOther("com.OneLine.Torvorio", "com.android.vending");
        }
    }

    public static void RateToOther(string appPkg, string marketPkg)
    {
        // Nothing happens in the editor, where the Android Java classes can't be reached.
        if (!Application.isEditor) {
            AndroidJavaClass intentCls = new AndroidJavaClass("android.content.Intent");
            AndroidJavaObject intentObj = new AndroidJavaObject("android.content.Intent");
            intentObj.Call<AndroidJavaObject>("setAction", intentCls.GetStatic<string>("ACTION_VIEW"));

            AndroidJavaClass uriCls = new AndroidJavaClass("android.net.Uri");
            AndroidJavaObject uriObj = uriCls.CallStatic<AndroidJavaObject>("parse", "market://details?id=" + appPkg);
            intentObj.Call<AndroidJavaObject>("setData", uriObj);
            // setPackage sends the intent straight to the given store app instead of letting
            // Android offer a chooser.
            intentObj.Call<AndroidJavaObject>("setPackage", marketPkg);

            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("startActivity", new object[] { intentObj });
        }
    }
}
