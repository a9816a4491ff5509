using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Restarts the level when this object collides with an Over or Mars tagged object.
/// </summary>
public class LostCubeBehaviour : MonoBehaviour
{
    //lost cube
    private void OnCollisionEnter(Collision collision)
    {
        // Both tags reload the same build index; only the log message differs.
        if(collision.gameObject.tag == "Over")
        { //reaches end of screen or hits an enemy triggers or mars enemy
            Debug.Log("player out of bound over triggered: " + SceneManager.GetActiveScene().buildIndex);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); //reload current scene
        }
        if(collision.gameObject.tag == "Mars")
        {
            Debug.Log("Mars Attacked!!" + SceneManager.GetActiveScene().buildIndex);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); //reload current scene
        }
    }

}
