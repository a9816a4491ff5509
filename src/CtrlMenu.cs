/*
 * Level-select menu that disables buttons beyond the saved progress, loads scenes by index and
 * clears progress on reset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CtrlMenu : MonoBehaviour
{
    public Button[] levelButtons;

    void Start()
    {
        // levelAt falls back to 1 when unset, so only the first button stays usable.
        int levelAt = PlayerPrefs.GetInt("levelAt", 1);


        for (int i = 0; i < levelButtons.Length; i++)
        {
            // Button i stands for level i + 1: with levelAt 3, buttons 0 to 2 stay enabled and 3
            // onward are disabled.
            if (i + 1 > levelAt)
                levelButtons[i].interactable = false;
        }

    }
    public void PlayGameOne()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
     public void PlayGameTwo()
    {
        SceneManager.LoadScene(2);
    }
     public void PlayGameThree()
    {
        SceneManager.LoadScene(3);
    }
     public void PlayGameFour()
    {
        SceneManager.LoadScene(4);
    }
     public void PlayGameFive()
    {
        SceneManager.LoadScene(5);
    }

    public void EscapeGame()
    {
        Application.Quit();
    }

     public void ResetGame()
    {
        // Deleting all prefs sends levelAt back to its default of 1.
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene(0);
    }
}
