using UnityEngine;

/// <summary>
/// Keeps the camera's local pitch between LowerRange and UpperRange, given in degrees.
/// </summary>
public class CameraClamp : MonoBehaviour
{

    public Camera view;

    public float UpperRange;

    public float LowerRange;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //if camera goes above the upper range, it rotates it back until it is no longer above the range. this then gets repeated for the lower range
        if(Mathf.DeltaAngle(0, view.transform.localEulerAngles.x) > UpperRange)
        {
            // DeltaAngle(0, x) turns the 0..360 reading into -180..180, so 350 reads as -10 and
            // LowerRange can be negative.
            while(Mathf.DeltaAngle(0, view.transform.localEulerAngles.x) > UpperRange)
            {
                // Steps of 0.1 degrees, so the pitch ends up to 0.1 inside the limit.
                view.transform.Rotate(new Vector3(-0.1f, 0, 0));
            }
            
        }

        if (Mathf.DeltaAngle(0, view.transform.localEulerAngles.x) < LowerRange)
        {
            while (Mathf.DeltaAngle(0, view.transform.localEulerAngles.x) < LowerRange)
            {
                view.transform.Rotate(new Vector3(0.1f, 0, 0));

            }
        }
    }
}
