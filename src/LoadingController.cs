/*
 * Animates a loading overlay. Each frame it shows the next sprite from Resources/LoadingPNGs and
 * moves the window's CanvasGroup alpha 0.05 toward the state in isShow, so a full fade takes about
 * 20 frames. Show, Hide, ShowOrHide and ShowAndLaterHide only set isShow; Update does the fading.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour {
    public GameObject loadingWindow;
    public Image loadingImage;
    bool isShow;
    private int index;

    // Use this for initialization
    void Start () {
        index = 0;
        loadingWindow.GetComponent<CanvasGroup>().alpha = 0;
	}
	
	// Update is called once per frame
	void Update () {
        //Change loading image
        loadingImage.sprite = Resources.Load("LoadingPNGs/" + index, typeof(Sprite)) as Sprite;
        index++;
        // Sprites 0 to 156 are cycled; after 156 the index wraps back to 0.
        if(index > 156)
        {
            index = 0;
        }

        //Change loading CanvasGroup alpha
        if (!isShow && loadingWindow.GetComponent<CanvasGroup>().alpha > 0)
        {
            loadingWindow.GetComponent<CanvasGroup>().alpha -= 0.05f;
            loadingWindow.GetComponent<CanvasGroup>().interactable = false;
            //CanvasGroup can control loading view choose
            loadingWindow.GetComponent<CanvasGroup>().blocksRaycasts = false;
        }
        else if (isShow && loadingWindow.GetComponent<CanvasGroup>().alpha < 1)
        {
            // While fading in, the overlay is interactive and blocks raycasts so clicks don't
            // reach the UI beneath it; fading out turns both off on its first frame.
            loadingWindow.GetComponent<CanvasGroup>().alpha += 0.05f;
            loadingWindow.GetComponent<CanvasGroup>().interactable = true;
            //CanvasGroup can control loading view choose
            loadingWindow.GetComponent<CanvasGroup>().blocksRaycasts = true;
        }
    }

    public void ShowOrHide()
    {
        isShow = !isShow;
    }

    public void Show()
    {
        isShow = true;
    }

    public void Hide()
    {
        isShow = false;
    }

    public void ShowAndLaterHide()
    {
        isShow = true;
        Invoke("Hide", 3);
    }
}
