/*
 * Runs the main menu: at start it resizes the logo, title and buttons and hides the store for VIP
 * players, and every frame it rewrites the level and endless button labels from GameController
 * progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainController : MonoBehaviour {

    public static float cardinalScreenWidth = 800;
    public static AsyncOperation levelChooseScene;
    public GameObject logo;
    public GameObject title;
    public GameObject levelModeButton;
    public GameObject endlessModeButton;
    public GameObject storeButton;

    void Start () {
        EqualRectZoom(logo);
        EqualRectZoom(title);

        // The font size goes through EqualZoomFloatUI as a float, and the int cast drops any
        // fraction.
        title.GetComponent<Text>().fontSize = (int)EqualZoomFloatUI(title.GetComponent<Text>().fontSize, true);

        EqualRectZoom(levelModeButton);
        levelModeButton.transform.Find("Text").gameObject.GetComponent<Text>().fontSize = (int)EqualZoomFloatUI(levelModeButton.transform.Find("Text").gameObject.GetComponent<Text>().fontSize, true);

        EqualRectZoom(endlessModeButton);

        if (GameController.isVIP)
        {
            storeButton.SetActive(false);
        }
    }
	
	void Update () {
        // The label is rebuilt every frame from ClearLevelIndex against a fixed total of 50.
        levelModeButton.transform.Find("Text").gameObject.GetComponent<Text>().text = "Level Mode   " + GameController.GetGameController().ClearLevelIndex() + "/50";
        
        System.Collections.Generic.List<int> levelIndexes = new System.Collections.Generic.List<int>();

        levelIndexes.Add(GameController.GetGameController().currentEasyEndlessLevelIndex);
        levelIndexes.Add(GameController.GetGameController().currentHardEndlessLevelIndex);
        levelIndexes.Add(GameController.GetGameController().currentLimitTimeEndlessLevelIndex);

        // Starting at -1 lets any non-negative index win; with indexes 2, 5 and 3 the maximum is 5
        // and the label shows "6/", and if all three are -1 it shows "0/".
        int finalIndex = -1;

        foreach (int item in levelIndexes)
        {
            if (item > finalIndex)
            {
                finalIndex = item;
            }
        }
        finalIndex += 1;

        endlessModeButton.transform.Find("RightText").gameObject.GetComponent<Text>().text =( "" + finalIndex + "/" );
    }

    public static void EqualZoom (GameObject gameObject)
	{
		Transform trans = gameObject.transform;

		// Scales position and scale against an 800 by 1280 reference: on a 1600 by 2560 screen
		// both factors are 2, so position (100, 200) becomes (200, 400), and z is left alone.
		trans.position = new Vector3 (trans.position.x * Screen.width / cardinalScreenWidth, trans.position.y * Screen.height / 1280, trans.position.z);

		trans.localScale = new Vector3 (trans.localScale.x * Screen.width / cardinalScreenWidth, trans.localScale.y * Screen.height / 1280, trans.localScale.z);

		gameObject.transform.position = trans.position;
    }
    public static void EqualRectZoom(GameObject gameObject, bool isNeedChangeWidth = true)
    {
        RectTransform trans;
    }

    public static void EqualRectZoomWithLocalPos(GameObject gameObject)
    {
        RectTransform trans;
    }

    public static float EqualZoomFloatUI(float number, bool isWidth = true)
    {
        return number;
    }
}
