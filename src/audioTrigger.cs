using UnityEngine;

public class audioTrigger : MonoBehaviour
{
    public AudioSource effectSource;
    // Start is called before the first frame update
    void Start()
    {
       effectSource = GetComponent<AudioSource>();
    }

    //zelfstandige werkende class
    void OnTriggerEnter(Collider other)
    {
        // Only Player-tagged objects start the clip; Play restarts it if it is already playing.
        if(other.gameObject.tag == "Player")
        {
            effectSource.Play(); //als je een trigger hit speel je een bepaalde audio
        }
        
    }
}
