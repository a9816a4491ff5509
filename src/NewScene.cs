using UnityEngine;
using UnityEngine.SceneManagement;

public class NewScene : MonoBehaviour
{
    //new scene voor end gate
    public int nextSceneLoad;

    private void Start()
    {
        // Next scene is the following build index, e.g. scene 2 leads to 3.
        nextSceneLoad = SceneManager.GetActiveScene().buildIndex +1;
    }

    //Eind poort
    public void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            // Scene 6 is the last; reaching it only logs and loads nothing.
            if(SceneManager.GetActiveScene().buildIndex == 6)
            {
                Debug.Log("You Win");
            }
            else{
                SceneManager.LoadScene(nextSceneLoad);  //voor het opladen van de volgende scene
                // LoadScene takes effect after this frame, so the save still runs; levelAt only
                // grows and reads 0 when unset.
                if(nextSceneLoad > PlayerPrefs.GetInt("levelAt"))
                    PlayerPrefs.SetInt("levelAt", nextSceneLoad); //Het opslaan van de lvls met PlayerPrefres
            }           
        }
        
    }
    private void Update()
    {
        if(Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene(0); //Escape functie regelt dat je naar het Menu terugkeert
        }
    }
}
