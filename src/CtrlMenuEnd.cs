/*
 * End-screen menu whose buttons either return to the main menu in scene 0 or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CtrlMenuEnd : MonoBehaviour
{
    public Button[] EndButtons;

    void Start()
    {
      
    }
    public void PlayGameMenu()
    {
        SceneManager.LoadScene(0);
    }

    public void EscapeGame()
    {
        Application.Quit();
    }
}
