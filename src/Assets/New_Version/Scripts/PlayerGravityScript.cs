/*
 * Replaces the Rigidbody's built-in gravity with a custom pull: the static globalGravity, shared
 * by every instance, times this object's gravityScale.
 */
using UnityEngine;

public class PlayerGravityScript : MonoBehaviour
{
    public static float globalGravity = -9.81f;

    public float gravityScale; //change post-initialization

    private Rigidbody m_rb;

    private void OnEnable()
    {
        m_rb = GetComponent<Rigidbody>();
        m_rb.useGravity = false;
    }

    private void FixedUpdate()
    {
        Vector3 gravity = globalGravity * gravityScale * Vector3.up;
        // Acceleration mode ignores mass, so a scale of 2 gives -19.62 along world up.
        m_rb.AddForce(gravity, ForceMode.Acceleration);
    }
}
