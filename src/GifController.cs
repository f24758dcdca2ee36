using UnityEngine;

public class GifController : MonoBehaviour {
    public Texture2D[] frames;
    /// <summary>
    /// Private, so the rate of 10 is not editable in the Inspector.
    /// </summary>
    private float framesPerSecond = 10;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
