using UnityEngine;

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
        if(view.transform.rotation.x > UpperRange)
        {
            while(view.transform.rotation.x > UpperRange)
            {
                view.transform.Rotate(new Vector3(-0.1f, 0, 0));
            }
            
        }

        if (view.transform.rotation.x < LowerRange)
        {
            while (view.transform.rotation.x < LowerRange)
            {
                view.transform.Rotate(new Vector3(0.1f, 0, 0));

            }
        }
    }
}
