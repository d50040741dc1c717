using UnityEngine;
using UnityEngine.UI;

public class UITextFade : MonoBehaviour
{
    //what needs to be affected by script
    public Text objector1;

    public Text objector2;

    private Vector4 startcolor; //color that's currently "covering" ends up being set to transparent

    /// <summary>
    /// Lerp clamps its factor to 0..1, so the colour holds for 5 seconds and then fades over 1
    /// second.
    /// </summary>
    float timer = -5f; //so it doesnt fade right away
    Vector4 lerpingcolor; //what will be used to "appear" like the level is fading, instead of popping.
                          //Vector4s are not colors, their properties are expanded on. hence new variable (which is already one of the properties)
                          //must be set by a color varaible

    // Start is called before the first frame update
    void Start()
    {
        // Both texts fade from objector1's starting colour, whatever objector2 began with.
        startcolor = objector1.color; //the actual color being used as the fade
        lerpingcolor = objector1.color; //what will take given color in end, but is not the same as the output.

    }

    // Update is called once per frame
    void Update()
    {
        timer +=Time.deltaTime;

        // At timer 0.5 the colour is halfway to white and its alpha halfway to 0.
        lerpingcolor = Vector4.Lerp(startcolor, new Vector4(1, 1, 1, 0), timer); //Vector4 one: start behavior, two: final state, three: how far the lerp has progressed. (1,1,1,0) is vec4 format equalling transparent white.

        objector1.color = lerpingcolor; //changes the color from one to another
        objector2.color = lerpingcolor;

    }
}
