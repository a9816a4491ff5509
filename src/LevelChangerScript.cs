using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelChangerScript : MonoBehaviour
{
    public Animator animator;
    private int levelToLoad;
    // Update is called once per frame
    void Update()
    {
        //als je een muispunt klikt gaat hij naar de eerste game locatie
        if(Input.GetMouseButtonDown(1))
        {
         // Mouse button 1 is the right button.
         FadeToLevel(1); 
        }
    }

    /// <summary>
    /// Stores the target, then starts FadeOut; the actual load waits for OnFadeComplet.
    /// </summary>
    public void FadeToLevel(int levelIndex)
    { //voor de desolve animatie naar de laatste scene
        levelToLoad = levelIndex;
        animator.SetTrigger("FadeOut");
    }

    /// <summary>
    /// Meant as an animation event at the fade's end; loads the last stored index.
    /// </summary>
    public void OnFadeComplet(){//Voor het laden van de laatste scene
        SceneManager.LoadScene(levelToLoad);
    }
}
