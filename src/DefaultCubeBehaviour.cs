using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class DefaultCubeBehaviour : MonoBehaviour
{
    public float Snelheid = 20f;
    public Rigidbody rb; //Default cube wordt RigidBody

    public AudioClip[] clipArray; //array voor blocks
    public AudioClip[] clipArraySnow;//array voor snow
    public AudioClip[] clipArrayGong;//array voor gong/Mars gong
    public AudioClip[] clipArrayRed;//array red cube
    public AudioClip[] clipArrayBlueSave;//Blue Cube saved message 

    public AudioSource effectSource;//sound source voor de speler
    private int clipIndex;
    /// <summary>
    /// Restarts the current level by its build index two seconds after a red hit.
    /// </summary>
    IEnumerator ReloadLevelAfterWait()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); //reload scene na 2 seconden van speler.

    }
    void Start()//start voor rigidbody 
    {
        // With gravity off, only w and s move the cube up or down.
        rb.useGravity = false;
        effectSource = GetComponent<AudioSource>();
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        // Per physics step the forward force is 20 × 0.02 = 0.4, while each steering key adds 100
        // × 0.02 = 2, five times as much.
        rb.AddForce(0, 0, Snelheid * Time.deltaTime); //Vooruit beweging

        //Lincks
        if (Input.GetKey("a"))
        {
            rb.AddForce(-100 * Time.deltaTime, 0, 0);
        }
        //Rechts
        if (Input.GetKey("d"))
        {
            rb.AddForce(100 * Time.deltaTime, 0, 0);
        }
        //Omhoog
        if (Input.GetKey("w"))
        {
            rb.AddForce(0, 100 * Time.deltaTime, 0);
        }
        //Omlaag
        if (Input.GetKey("s"))
        {
            rb.AddForce(0, -100 * Time.deltaTime, 0);
        }
    }
    //Functie voor de default player tot aan wanneer hij een blok aanraakt
    void OnCollisionEnter(Collision collision)
    {
        // Tags must match exactly, and untagged objects make no sound. The checks are independent
        // ifs.
        if (collision.gameObject.tag == "wall")
        { //Bij het overgaan van een steen
            PlayRandom();
        }
        if (collision.gameObject.tag == "gong")
        { //bij het raken van een mars blok
            PlayRandomGong();
        }
        if (collision.gameObject.tag == "snow")
        { //bij het overgaan van de sneeuw
            PlayRandomSnow();
        }
        if (collision.gameObject.tag == "RedEnemy")
        { //bij het raken van een Red Enemy
            PlayRandomRed();
        }
        if (collision.gameObject.tag == "BlueEnemy")
        { //bij het raken van een Blue Enemy
            PlayRandomBlueSave();
        }
    }

    void PlayRandom()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        // Range excludes its upper bound, so any index of the array can come up. The array needs
        // at least one clip: Range(0, 0) gives 0, which an empty array cannot index.
        clipIndex = Random.Range(0, clipArray.Length);

        effectSource.PlayOneShot(clipArray[clipIndex]);
    }
    void PlayRandomGong()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        clipIndex = Random.Range(0, clipArrayGong.Length);

        effectSource.PlayOneShot(clipArrayGong[clipIndex]);
    }
    void PlayRandomSnow()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        clipIndex = Random.Range(0, clipArraySnow.Length);

        effectSource.PlayOneShot(clipArraySnow[clipIndex]);
    }
    void PlayRandomRed()
    {
        clipIndex = Random.Range(0, clipArrayRed.Length);

        effectSource.PlayOneShot(clipArrayRed[clipIndex]);

        // The red clip plays at once, and the level reload follows two seconds later.
        StartCoroutine(ReloadLevelAfterWait());
    }
    void PlayRandomBlueSave()
    {
        clipIndex = Random.Range(0, clipArrayBlueSave.Length);

        effectSource.PlayOneShot(clipArrayBlueSave[clipIndex]);
    }
}
