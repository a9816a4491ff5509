/*
 * Slides the door right of its starting x across max − min = 3 units and back, taking 3 seconds
 * each way.
 */
using UnityEngine;

public class doorOpenRight : MonoBehaviour
{
    public float min;
    public float max = 3;
    private void Start()
    {
        min = transform.position.x - 0;
        max = transform.position.x + 3;
    }
    private void Update()
    {
        //openen van de rechter deuren in lvl11
        transform.position = new Vector3(Mathf.PingPong(Time.time * 1, max-min) + min, transform.position.y, transform.position.z);
    }
}
