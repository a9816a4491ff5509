/*
 * Any collider entering this trigger loads scene 6, holding Escape loads scene 0, and holding
 * Space reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fscene : MonoBehaviour
{
    public void OnTriggerEnter(Collider other)
    {
        SceneManager.LoadScene(6);
    }
    private void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);
        }
        if (Input.GetKey(KeyCode.Space))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }
}
