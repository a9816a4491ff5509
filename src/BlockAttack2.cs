using UnityEngine;

public class BlockAttack2 : MonoBehaviour
{
    public float min = 1;
    public float max = 3;
    /// <summary>
    /// Range is 9 units either side of the starting x, an 18-unit span.
    /// </summary>
    private void Start()
    {
        //minimum en maximum afstand bepalen (x,y,z)
        min = transform.position.x - 9;
        max = transform.position.x + 9;

    }

    // Update is called once per frame
    void Update()
    {
        //Alleen rotaite bij lvl3.
        transform.Rotate(0, 0, 20 * Time.deltaTime);
    }
}
