/*
 * Slides the door left of its starting x by up to 3 units and back again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class doorOpenLeft : MonoBehaviour
{
    public float min;
    public float max = 3;
    private void Start()
    {
        // min keeps the starting x, so a door that starts at x = 5 moves between 5 and 2.
        min = transform.position.x - 0;
        max = transform.position.x + 3;
    }
    private void Update()
    {
        //openen van de linker deuren in lvl11
        transform.position = new Vector3(min - Mathf.PingPong(Time.time * 1, 3), transform.position.y, transform.position.z);
    }
}
