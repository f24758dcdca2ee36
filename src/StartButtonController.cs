/*
 * Wires a menu button at start and, on click, picks the action from the label text cached at that
 * moment: level choice, difficulty choice or the store window.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class StartButtonController : MonoBehaviour
{
    private String startTitle;

    void Start()
    {
        this.GetComponent<Button>().onClick.AddListener(StartButtonClicked);
        startTitle = transform.Find("Text").gameObject.GetComponent<Text>().text;
    }

    void Update()
    {

    }

    private void StartButtonClicked()
    {
        // Matching is ordinal and case-sensitive, and the phrases are checked in order, so a label
        // containing none of the three does nothing.
        if (startTitle.IndexOf("Level Mode", System.StringComparison.Ordinal) > -1)
        {
            GameController.GetGameController().isEndlessMode = false;

            SceneManagerController.LoadScene("LevelChoose");

        }
        else if (startTitle.IndexOf("Endless Mode", System.StringComparison.Ordinal) > -1)
        {
            SceneManagerController.LoadScene("DifficultyChoose");
        }
        else if (startTitle.IndexOf("Store", System.StringComparison.Ordinal) > -1)
        {
            GameController.GetGameController().storeWindow.SetActive(true);
        }
    }
}
