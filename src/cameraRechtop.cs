using UnityEngine;

public class cameraRechtop : MonoBehaviour
{
    private Quaternion _targetRot = Quaternion.identity;
    private float _rotateSpeed = 1;
    // Start is called before the first frame update
    void Start()
    {
  
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if(Input.GetKey(KeyCode.DownArrow))
        {
            _targetRot *= Quaternion.identity;
        }

        // _targetRot stays identity, so the camera eases toward upright by rotateSpeed*deltaTime
        // of the gap each step.
        transform.rotation = Quaternion.Lerp(transform.rotation, _targetRot, _rotateSpeed * Time.deltaTime);
    }
}
