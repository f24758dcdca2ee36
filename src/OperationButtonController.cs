/*
 * Handles presses on in-game buttons through OnMouseDown, choosing the action by the object's tag:
 * undo the last connection, clear all connections, show or buy the answer, go back to the levels,
 * or reset the level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OperationButtonController : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
    }

    void OnMouseDown()
    {
        // isClicked is cleared on every press, before any tag is checked.
        GameController.GetGameController().isClicked = false;
        if (this.gameObject.tag.Equals("BackButton"))
        {
            // Pending Invoke calls on the background level controller are cancelled before
            // connections are removed.
            GameController.GetGameController().currentBackgroundLevelController.CancelInvoke();
            GameController.GetGameController().removeLastConnectingCircleController();
        }
        if (this.gameObject.tag.Equals("RefreshButton"))
        {
            GameController.GetGameController().currentBackgroundLevelController.CancelInvoke();
            GameController.GetGameController().removeAllConnectingCircleController();
        }

        if (this.gameObject.tag.Equals("PromptButton"))
        {
            // The answer is shown for VIP players or when this level's answer was bought;
            // otherwise the purchase window opens.
            if (GameController.isVIP || GameController.GetGameController().IsBoughtAnswerLevel(GameController.levelIndex))
            {
                GameController.GetGameController().currentBackgroundLevelController.CancelInvoke();
                GameController.GetGameController().removeAllConnectingCircleController();
                GameController.GetGameController().currentBackgroundLevelController.AutoCompline();
            }
            else
            {
                GameController.GetGameController().buyAnswerWindow.SetActive(true);
            }

        }

        if (this.gameObject.tag.Equals("BackLevelsButton"))
        {
            Util.SimulationLevelBackButtonClicked();
        }

        if (this.gameObject.tag.Equals("RefreshLevelButton"))
        {
            if (GameController.isVIP)
            {
                if (GameController.GetGameController().isEndlessMode)
                {
                    // This cast throws InvalidCastException if the current level controller is not
                    // an AutoLevelController; a VIP player outside endless mode gets no action.
                    AutoLevelController autoLevel = (AutoLevelController)GameController.GetGameController().currentLevelController;
                    autoLevel.RefreshLevel();
                }
            }
            else
            {
                GameController.GetGameController().resetLevelWindow.SetActive(true);
            }

        }
    }
}
