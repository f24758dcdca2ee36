using UnityEngine;

/// <summary>
/// Exposes circlePointModel as an Inspector field; Start and Update do nothing.
/// </summary>
public class CanvasNewGameObject : MonoBehaviour {

    public GameObject circlePointModel;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
