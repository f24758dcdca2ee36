/*
 * Shows and raises a counter held on a game server. Start wires the button and downloads the
 * count, showing the response text plus " Times". A click sends one receive request, removes the
 * listener and greys the button so it works only once, and updates the label locally instead of
 * waiting for the server.
 */
using System.Collections;
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UrgeAuthorController : MonoBehaviour {
    public GameObject urgeCountObject;
    public GameObject urgeAuthorObject;
    public string gameServerUrl = "http://203.0.113.10/index.php";

    // Use this for initialization
    IEnumerator Start () {
        urgeAuthorObject.GetComponent<Button>().onClick.AddListener(UrgeAuthorButtonClicked);
        using (WWW www = new WWW(gameServerUrl + "?r=site/get-urge-count"))
        {
            yield return www;
            urgeCountObject.GetComponent<Text>().text = www.text + " Times";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void UrgeAuthorButtonClicked()
    {
        StartCoroutine(ReceiveUrge());
    }

    IEnumerator ReceiveUrge()
    {
        using (WWW www = new WWW(gameServerUrl + "?r=site/receive-urge"))
        {
            urgeAuthorObject.GetComponent<Button>().onClick.RemoveListener(UrgeAuthorButtonClicked);
            urgeAuthorObject.GetComponent<Image>().color = Color.gray;
            string urgeCountText = urgeCountObject.GetComponent<Text>().text;
            int urgeCount;
            // Strips the 6-character " Times" suffix: "12 Times" parses as 12 and shows "13
            // Times", while text shorter than 6 characters or not a number parses as 0 and shows
            // "1 Times".
            Int32.TryParse(urgeCountText.Length >= 6 ? urgeCountText.Substring(0, urgeCountText.Length - 6) : string.Empty, out urgeCount);
            urgeCountObject.GetComponent<Text>().text = (urgeCount + 1).ToString() + " Times";

            yield return www;
        }
    }
}
