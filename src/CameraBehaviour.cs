using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = System.Random;

/// <summary>
/// Player camera pushed forward by physics; arrow keys steer it, Space restarts, and collision tags
/// pick a sound or a reload.
/// </summary>
public class CameraBehaviour : MonoBehaviour
{
    public float CamSpeed = 5.0f;
    public Rigidbody cam; //camera is rigidBbody

    public AudioClip[] clipArray; //array voor blocks
    public AudioClip[] clipArraySnow; //array voor snow
    public AudioClip[] clipArrayGong; //array voor gong/Mars gong
    public AudioClip[] clipArrayBlue; //array blue cuber
    public AudioClip[] clipArrayRedSave; //Red Cube saved message 

    public AudioSource effectSource; //sound source voor de speler
    int clipIndex;
    /// <summary>
    /// Waits 2 seconds so the blue sound can play before the scene reloads by build index.
    /// </summary>
    IEnumerator ReloadLevelAfterWait()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); //reload scene na 2 seconden van speler.
    }

    // Start is called before the first frame update
    void Start()
    {
        //Rigidbody en sound source voor de camera worden aangemaakt en zwaartekracht is uit.
        cam.useGravity = false;
        // Replaces the Inspector value with the AudioSource on this object.
        effectSource = GetComponent<AudioSource>();

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        //Voorwaarts beweging van de camera
        cam.AddForce(0, 0, CamSpeed * Time.deltaTime);

        //lincks camerabeweging
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            // deltaTime inside FixedUpdate is the fixed step, so each steering push is the same
            // size every physics step.
            cam.AddForce(-200f * Time.deltaTime, 0, 0);
        }
        //rechts camerabeweging
        if (Input.GetKey(KeyCode.RightArrow))
        {
            cam.AddForce(200f * Time.deltaTime, 0, 0);
        }
        //omhoog camerabeweging
        if (Input.GetKey(KeyCode.UpArrow))
        {
            cam.AddForce(0, 200f * Time.deltaTime, 0);
        }
        //omlaag camerabeweging
        if (Input.GetKey(KeyCode.DownArrow))
        {
            cam.AddForce(0, -200f * Time.deltaTime, 0);
        }

        //scene wordt herladen bij het klikken van de space key
        if (Input.GetKey(KeyCode.Space))
        {
            // GetKey is true every step while Space is held, so the reload is requested
            // repeatedly.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }

    //Functie voor de camera tot aan wanneer hij een blok aanraakt
    void OnCollisionEnter(Collision collision)
    {
        // Tag compare is exact and case-sensitive; objects with other tags only collide, with no
        // sound.
        if (collision.gameObject.tag == "wall")
        { //voor het overgaan van een blok speel blok geluid
            PlayRandom();
        }
        if (collision.gameObject.tag == "snow")
        { //Voor het overgaan van de sneeuw speel sneeuw geluid
            PlayRandomSnow();
        }
        // Blue hits reload after 2 seconds through PlayRandomBlue; red hits only play a sound.
        if (collision.gameObject.tag == "BlueEnemy")
        { //Voor het raksen van een blue enemy speel Blue geluid en na 2 seconden herlaad het level
            PlayRandomBlue();
        }
        if (collision.gameObject.tag == "RedEnemy")
        { //Voor het raksen van een red enemy speel red geluid
            PlayRandomRedSave();
        }
        // Over reloads at once, without the 2-second wait.
        if (collision.gameObject.tag == "Over")
        { //Voor het raken van de Mars enemy start het level opnieuw op
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }

    void PlayRandom()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        // Int Random.Range excludes the upper bound, so the index stays inside the array; an empty
        // array throws.
        clipIndex = UnityEngine.Random.Range(0, clipArray.Length);
        effectSource.PlayOneShot(clipArray[clipIndex]);
    }
    void PlayRandomGong()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        clipIndex = UnityEngine.Random.Range(0, clipArrayGong.Length);
        effectSource.PlayOneShot(clipArrayGong[clipIndex]);
    }
    void PlayRandomSnow()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        clipIndex = UnityEngine.Random.Range(0, clipArraySnow.Length);
        effectSource.PlayOneShot(clipArraySnow[clipIndex]);
    }
    void PlayRandomBlue()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot plus herlaadt het level na 2 seconden
        clipIndex = UnityEngine.Random.Range(0, clipArrayBlue.Length);
        effectSource.PlayOneShot(clipArrayBlue[clipIndex]);
        // Each blue hit starts its own reload timer on this component.
        StartCoroutine(ReloadLevelAfterWait());
    }
    void PlayRandomRedSave()
    { //gekozen een willekeurig audioclip in de array en speelt hem als shot
        clipIndex = UnityEngine.Random.Range(0, clipArrayRedSave.Length);
        effectSource.PlayOneShot(clipArrayRedSave[clipIndex]);
    }
}
