/*
 * Reads the positions of circles placed in the scene and logs them as one line of C# source that
 * rebuilds circlePoss with literal x and y values times radius and z set to
 * GameController.circleZ. It also draws placeholderLines through circleOrder's positions with a
 * LineRenderer.
 */
using UnityEngine;

public class SceneToCode : MonoBehaviour {
    public GameObject placeholderLines;
    public Vector3[] circlePoss;
    public GameObject[] circles;
    public GameObject[] circleOrder;

    private float radius = 1f;

    // Use this for initialization
    void Start () {
        string setCodeString = string.Empty;

        circlePoss = new Vector3[circles.Length];
        for (int i = 0; i < circles.Length; i++)
        {
            circlePoss[i] = circles[i].transform.position;
            Vector3 pos = circles[i].transform.position;
            // With radius 1 this scaling leaves positions unchanged; circlePoss keeps the unscaled
            // values.
            pos.x *= radius;
            pos.y *= radius;
            circles[i].transform.position = pos;
        }

        placeholderLines.GetComponent<LineRenderer>().positionCount = circleOrder.Length;
        for (int i = 0; i < circleOrder.Length; i++)
        {
            placeholderLines.GetComponent<LineRenderer>().SetPosition(i, circleOrder[i].transform.position);
        }

        setCodeString += "circles = new GameObject[" + circles.Length + "];";
        setCodeString += "circlePoss = new Vector3[circles.Length];";
        for (int i = 0; i < circles.Length; i++)
        {
            // Coordinates are read after scaling, so x 1.5 is written as 1.5f * radius.
            setCodeString += "circlePoss[" + i + "] = new Vector3(" + circles[i].transform.position.x 
                + "f * radius, " + circles[i].transform.position.y +
                "f * radius, GameController.circleZ);";
        }

        Debug.Log(setCodeString);
    }
	
	// Update is called once per frame
	void Update () {
    }
}
