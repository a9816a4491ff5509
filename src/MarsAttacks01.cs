using UnityEngine;

//Zelde class voor de mars enemy in lvl6 omdat de camera op de andere kant staat alleen kan niet de bedoeling van 2 hele andere klassen met andere richtingen
public class MarsAttacks01 : MonoBehaviour
{
    /// <summary>
    /// Copy of MarsAttacks for a level where the enemy must travel the other way along z.
    /// </summary>
    public float Snelheid = 20f;
    public Rigidbody mars;

    public AudioClip[] clipArray;
    public AudioClip[] clipArraySnow;
    public AudioClip[] clipArrayGong;
    public AudioSource effectSource;
    private int clipIndex;
    // Start is called before the first frame update
    void Start()
    {
        mars.useGravity = false;
        // Replaces the Inspector value with this object's AudioSource.
        effectSource = GetComponent<AudioSource>();
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        // The -1 flips the force to -z, opposite to MarsAttacks.
        mars.AddForce(0, 0, Snelheid * Time.deltaTime * (-1));
    }
    void OnCollisionEnter(Collision collision)
    {
        // Only wall, gong and snow make sound; other tags are ignored.
        if (collision.gameObject.tag == "wall")
        {
            PlayRandomM();
        }
        if (collision.gameObject.tag == "gong")
        {
            PlayRandomGongM();
        }
        if (collision.gameObject.tag == "snow")
        {
            PlayRandomSnowM();
        }
    }

    void PlayRandomM()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        // Int Random.Range excludes the max, so an empty array throws.
        clipIndex = Random.Range(0, clipArray.Length);
        effectSource.PlayOneShot(clipArray[clipIndex]);
    }
    void PlayRandomGongM()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        clipIndex = Random.Range(0, clipArrayGong.Length);
        effectSource.PlayOneShot(clipArrayGong[clipIndex]);
    }
    void PlayRandomSnowM()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        clipIndex = Random.Range(0, clipArraySnow.Length);
        effectSource.PlayOneShot(clipArraySnow[clipIndex]);
    }
}
