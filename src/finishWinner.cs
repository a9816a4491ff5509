using UnityEngine;
using UnityEngine.SceneManagement;

public class finishWinner : MonoBehaviour
{
    //bij het raken van deze blok ga je ook naar het eind level ( kan ook gelijk met fscene.cs in hetzelfde object)
    private void OnCollisionEnter(Collision collision)
    {
        // Loads scene 6 only on hitting a Finish-tagged object.
        if (collision.gameObject.tag == "Finish")
        {
            SceneManager.LoadScene(6);
        }
    }
}
