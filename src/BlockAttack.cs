using UnityEngine;

/// <summary>
/// At start x jumps to min, 3 left of the placed spot, and each 6-unit sweep takes 3 seconds.
/// </summary>
public class BlockAttack : MonoBehaviour
{
   //variabelen aanmaken
    public float min = 2;
    public float max = 3;
    private void Start()
    {
        //minimum en maximum afstand bepalen (x,y,z)
        min = transform.position.x - 3;
        max = transform.position.x + 3;

    }
    private void Update()
    {
        //block bewegingen bij lvl3 met PingPong
        transform.position = new Vector3(Mathf.PingPong(Time.time * 2, max - min) + min, transform.position.y, transform.position.z);
        transform.Rotate(0, 0, 50 * Time.deltaTime);
    }

}
