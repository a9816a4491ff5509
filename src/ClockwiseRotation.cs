using UnityEngine;

public class ClockwiseRotation : MonoBehaviour
{
    public float Draaisnelheid = 0.02f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // At 0.02 degrees per second a full turn takes 18000 seconds.
        transform.Rotate(0, 0, Draaisnelheid*Time.deltaTime);
    }
}
