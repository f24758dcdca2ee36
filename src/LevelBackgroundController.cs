/*
 * Lays out one page of the level-select screen: it sizes this square background, shifts it
 * sideways by one screen width per page index, and, on every page but the last, fills it with a
 * 5×5 grid of level buttons numbered 1 to 25 plus 25 per page. Each button is registered with the
 * ChooseLevelController under its zero-based level index. A click reads the number back from the
 * button's text and loads the Level scene only when that level is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelBackgroundController : MonoBehaviour
{
    public GameObject levelChooseButton;
    public int levelPage;
    // Start is called before the first frame update
    void Start()
    {
        float size = ChooseLevelController.levelBackgroundWidth;
        GetComponent<RectTransform>().sizeDelta = new Vector2(size, size);
        // Page n sits n screen widths right of the first page's X, so pages line up side by side
        // for horizontal scrolling.
        GetComponent<RectTransform>().localPosition = new Vector3(
            ChooseLevelController.startLevelBackgroundControllerX + MainController.cardinalScreenWidth * levelPage,
            GetComponent<RectTransform>().localPosition.y,
            GetComponent<RectTransform>().localPosition.z
            );
            ChooseLevelController controller = FindObjectOfType<ChooseLevelController>();
        // The final page gets no buttons.
        if (levelPage < controller.LevelPageCount - 1)
        {
            float count = 5;
            float levelChooseButtonWidth = 100;
            for (int x = 0; x < count; x++)
            {
                for (int y = 0; y < count; y++)
                {
                    GameObject newLevelChooseButton = Instantiate(levelChooseButton);
                    // The captured variable is declared inside the loop, so each listener receives
                    // its own button.
                    newLevelChooseButton.GetComponent<Button>().onClick.AddListener(() => LevelChooseButtonClicked(newLevelChooseButton));
                    newLevelChooseButton.transform.SetParent(transform);
                    var rect = newLevelChooseButton.GetComponent<RectTransform>();
                    rect.sizeDelta =
                        new Vector2(MainController.EqualZoomFloatUI(levelChooseButtonWidth), MainController.EqualZoomFloatUI(levelChooseButtonWidth));
                    var localScale = rect.localScale;
                    // SetParent keeps world scale by default, so local scale is reset to 1 here.
                    localScale.x = 1;
                    localScale.y = 1;
                    rect.localScale = localScale;
                    var levelText = newLevelChooseButton.transform.Find("Text").GetComponent<Text>();
                    // Rows are counted from the top, so the grid reads left to right, top to
                    // bottom: on page 1, x=0 and y=4 give 1+0+25 = 26.
                    levelText.text = ((x + 1) + (count - y - 1) * count + levelPage * 25).ToString();
                    levelText.fontSize = (int)MainController.EqualZoomFloatUI(42);
                    GameObject levelLock = newLevelChooseButton.transform.Find("LevelLock").gameObject;
                    GameObject levelQues = newLevelChooseButton.transform.Find("LevelQues").gameObject;
                    // Steps are size/6, centred on column and row 2: x=0 gives -2·size/6.
                    Vector3 pos = new Vector3(
                                size * (x - 2) / (count + 1),
                                size * (y - 2) / (count + 1),
                                newLevelChooseButton.transform.position.z
                    );
                    rect.anchoredPosition3D = pos;

                    FindObjectOfType<SceneManagerController>().levelChooseGameObject.GetComponent<ChooseLevelController>()
                        .SetLevelChooseButtons(int.Parse(levelText.text) - 1, newLevelChooseButton);
                }
            }

        }
    }
    public void LevelChooseButtonClicked(GameObject sender)
    {
        // The level index comes from the label, so it must stay a plain number.
        GameController.levelIndex = int.Parse(sender.transform.Find("Text").GetComponent<Text>().text) - 1;
        // Levels at or beyond ClearLevelIndex are locked, and clicking them does nothing.
        if (GameController.levelIndex < GameController.maxLevel &&
            GameController.levelIndex < GameController.GetGameController().ClearLevelIndex())
        {
            SceneManagerController.LoadScene("Level");
        }
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
