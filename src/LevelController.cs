/*
 * Holds one level's line renderers and drives its lifetime. An instance marked as the previous
 * level hides its drag line and destroys itself on the next physics step unless held by
 * SetNextLevel(false). It can also solve the level by pressing circles in answer order, one per
 * second.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{
    public GameObject activeLine;
    public GameObject compLines;
    public GameObject placeholderLines;
    public GameObject backgroundImage;
    public Rigidbody rb;
    public bool isPreviousLevel;
    private bool isNextLevel = true;

    // Use this for initialization
    void Start()
    {
        // Local-space lines let positions follow this object.
        activeLine.GetComponent<LineRenderer>().useWorldSpace = false;
        activeLine.GetComponent<LineRenderer>().startWidth = GameController.lineWidth;
        activeLine.GetComponent<LineRenderer>().endWidth = GameController.lineWidth;
        compLines.GetComponent<LineRenderer>().useWorldSpace = false;
        placeholderLines.GetComponent<LineRenderer>().useWorldSpace = false;
        // Non-VIP players get a banner ad loaded for each level.
        if (!GameController.isVIP)
            FindObjectOfType<AdvertisingAllianceController>().LoadBannerView();
    }

    // Update is called once per frame
    void Update()
    {
        if (isPreviousLevel)
        {
            activeLine.GetComponent<LineRenderer>().positionCount = 0;
        }
    }

    private void FixedUpdate()
    {
        if (isNextLevel && isPreviousLevel)
        {
            Destroy(this.gameObject);
        }
    }

    public void SetNextLevel(bool isNextLevel)
    {
        this.isNextLevel = isNextLevel;
    }

    public void MovePlaceholderLines(float x, float y, float z, bool isMoved)
    {
        // With isMoved the arguments shift every point. Without it, all points are set to that one
        // position, which collapses the line.
        for (int i = 0; i < placeholderLines.GetComponent<LineRenderer>().positionCount; i++)
        {
            Vector3 position = placeholderLines.GetComponent<LineRenderer>().GetPosition(i);
            if (isMoved)
            {
                position.x += x;
                position.y += y;
                position.z += z;
            }
            else
            {
                position.x = x;
                position.y = y;
                position.z = z;
            }
            placeholderLines.GetComponent<LineRenderer>().SetPosition(i, position);
        }
    }

    private int compIndex = 1;
    /// <summary>
    /// Starts at step 1 and presses one circle per second. GameController.Update cancels it when
    /// the player drags.
    /// </summary>
    public void AutoCompline()
    {
        compIndex = 1;
        InvokeRepeating("AutoComplineOneCircle", 0f, 1f);
    }

    public void AutoComplineOneCircle()
    {
        // After the last step, the counter is reset and the timer stopped. With 3 lines, steps 1
        // to 3 run and step 4 stops.
        if (compIndex > GameController.GetGameController().currentLevelController.lineModels.Length)
        {
            compIndex = 1;
            CancelInvoke();
            return;
        }
        // The first step also presses the left end of line 0 to start the chain; each step then
        // presses the next line's left end, one per second, and the last step the last line's
        // right end.
        if (compIndex == 1)
        {
            FindCircle(GameController.GetGameController().currentLevelController.circles, GameController.GetGameController().currentLevelController.lineModels[0].leftPostion).GetComponent<CircleController>().MouseDown();
        }
        LineModel[] lineModels = GameController.GetGameController().currentLevelController.lineModels;
        FindCircle(GameController.GetGameController().currentLevelController.circles, compIndex < lineModels.Length ? lineModels[compIndex].leftPostion : lineModels[compIndex - 1].rightPostion).GetComponent<CircleController>().MouseDown();
        compIndex++;
    }

    private GameObject FindCircle(GameObject[] circles, Vector3 circlePos)
    {
        foreach (GameObject circle in circles)
        {
            // Exact float equality on x and y only. If no circle sits at that point the result is
            // null, and the GetComponent call in the caller throws.
            if (circle.transform.position.x.Equals(circlePos.x))
            {
                if (circle.transform.position.y.Equals(circlePos.y))
                {
                    return circle;
                }
            }
        }
        return null;
    }
}
