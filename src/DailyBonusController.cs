using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class DailyBonusController : MonoBehaviour {
    public GameObject ensureObject;
	// Use this for initialization
	void Start () {
        ensureObject.GetComponent<Button>().onClick.AddListener(EnsureButtonClicked);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// The confirm button only hides the bonus window; nothing is granted here.
    /// </summary>
    void EnsureButtonClicked()
    {
        this.gameObject.SetActive(false);
    }
}
