using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Eases the gun in its parent's space between the hip and aim positions.
/// </summary>
public class GunScript : MonoBehaviour
{
    public bool aiming; //public bool "aiming" isn't used in the active version
    public Image reticle; //pulling crosshair as reticle graphic (this is crosshair not the element)
    public GameObject playerview;

    public Vector3 defaultPos; //default gun position
    public Vector3 aimPos; //gun position while aiming
    public float aimSpeed; //adjustable aim motion speed

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButton("Fire2")) //inputs a fire2 on 'aim down sight' (right-click)
        {
            // Each frame covers the fraction Time.deltaTime * aimSpeed of the remaining distance.
            // The gun slows as it nears aimPos, and it snaps there once that fraction reaches 1.
            transform.localPosition = Vector3.Lerp(transform.localPosition, aimPos, Time.deltaTime * aimSpeed); //moves the gun from its position towards the aim position
            // Set every frame while held, so the reticle is visible exactly when Fire2 is up.
            reticle.gameObject.SetActive(false); //reticle is hidden while aiming
        }

        else
        {
            transform.localPosition = Vector3.Lerp(transform.localPosition, defaultPos, Time.deltaTime * aimSpeed); //the counterpart here restores the gun to default position
            reticle.gameObject.SetActive(true);
        }

    }






}
