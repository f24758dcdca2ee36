/*
 * Holds the scene reference to the window for buying endless modes.
 */
using UnityEngine;

public class GameObjectController : MonoBehaviour {
    public GameObject buyEndlessWindow;
}
