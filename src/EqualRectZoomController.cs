using UnityEngine;

public class EqualRectZoomController : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Applies MainController.EqualRectZoom to this object once, at Start.
        MainController.EqualRectZoom(gameObject, true);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
