using UnityEngine;
using UnityEngine.SceneManagement;

public class LaunchController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Single mode unloads this scene; "Main" must be in Build Settings.
        SceneManager.LoadScene("Main");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
