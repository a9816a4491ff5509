using UnityEngine;
using UnityEngine.SceneManagement;
public class FinalScene : MonoBehaviour
{
    /// <summary>
    /// Any collider entering the trigger loads scene 6; no tag is checked.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        SceneManager.LoadScene(6); //speel lvl6 af wanneer je triggert
    }
    private void Update()
    {
        // Held keys fire every frame, so the load is requested repeatedly.
        if(Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene(0);//excpae calls back to Main Menu
        }
        if(Input.GetKey(KeyCode.Space))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);//reload the scene
        }
    }
}
