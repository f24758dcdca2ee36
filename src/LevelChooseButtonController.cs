/*
 * On start, resizes the levelLockObject and levelQuesObject children through
 * MainController.EqualRectZoomWithLocalPos.
 */
using UnityEngine;

public class LevelChooseButtonController : MonoBehaviour {
    public GameObject levelLockObject;
    public GameObject levelQuesObject;
    
	// Use this for initialization
	void Start () {
        MainController.EqualRectZoomWithLocalPos(levelLockObject);
        MainController.EqualRectZoomWithLocalPos(levelQuesObject);
    }
}
