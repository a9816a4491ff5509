using UnityEngine;

/// <summary>
/// Enemy pushed along +z by a constant force each physics step, playing sounds on tagged
/// collisions.
/// </summary>
public class MarsAttacks : MonoBehaviour
{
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
        // 20 times the fixed step per step; the push repeats every step, so speed keeps rising.
        mars.AddForce(0, 0, Snelheid * Time.deltaTime);
    }
    void OnCollisionEnter(Collision collision)
    {
        // Only wall, gong and snow make sound; other tags are ignored.
        if (collision.gameObject.tag == "wall")
        {
            PlayRandom();
        }
        if (collision.gameObject.tag == "gong")
        {
            PlayRandomGong();
        }
        if (collision.gameObject.tag == "snow")
        {
            PlayRandomSnow();
        }
    }

    void PlayRandom()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        // Random here is UnityEngine.Random; the int max is excluded, so an empty array throws.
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
}
