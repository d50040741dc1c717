using UnityEngine;

public class NewPlayerMovement : MonoBehaviour
{
    //movement speed of player
    public float scaler; //top speed for x and z movement
    public float rotatscaler; //screen motion scaler
    public float jumpscaler; //jump force

    public GameObject playercam; //player "head"

    private Rigidbody rb;

    float rotatVert; //up down angle
    public bool grounded; //used for jump

    void Start()
    {
        rb = GetComponent<Rigidbody>();

    }


    void Update()
    {

        //movement w/a/s/d not jump, z/x axis
        Vector3 movement = gameObject.transform.forward * scaler * Input.GetAxis("Vertical");
        movement += gameObject.transform.right * scaler * Input.GetAxis("Horizontal");

        // Keeps the physics vertical speed, so gravity and jumps survive the velocity overwrite.
        movement.y = rb.velocity.y;

        // Horizontal speed is set outright each frame, so movement has no momentum. Diagonal input
        // reaches scaler × 1.41.
        rb.velocity = movement;

        //jump
        if(Input.GetButtonDown("Jump") && grounded == true)
        {
            // Force mode applied once gives a velocity change of jumpscaler × fixed timestep ÷
            // mass, so jumpscaler must be large.
            rb.AddForce(transform.up * jumpscaler); //+/- scale on y-axis
            // Cleared at once so a second press before the collision ends can't jump again.
            grounded = false; //grounded check; true for when player is grounded, false for when not.

        }

        //head rotation
        Vector3 cameramotion = new Vector3(Input.GetAxisRaw("Mouse Y") * -rotatscaler * Time.deltaTime, Input.GetAxisRaw("Mouse X") * rotatscaler * Time.deltaTime, 0);

        gameObject.transform.Rotate(0f, cameramotion.y, 0f); //left and right rotation

        // Pitch is kept in rotatVert, not read back from the euler angles, which would wrap -10 to
        // 350.
        rotatVert -= Input.GetAxis("Mouse Y") * rotatscaler * Time.deltaTime; //Y clamping for preventing rotating of the screen
        // ±60 degrees stops the view from flipping over.
        rotatVert = Mathf.Clamp(rotatVert, -60, 60);
        playercam.transform.localEulerAngles = new Vector3(rotatVert, playercam.transform.localEulerAngles.y, playercam.transform.localEulerAngles.z); //of how high screen can move and not rotate over



    }

    //preventing jump while in air
    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.CompareTag("ground"))
        {
            grounded = true;
        }
    }
    void OnCollisionExit(Collision collision)
    {
        if(collision.gameObject.CompareTag("ground"))
        {
            grounded = false;
        }
    }

}
