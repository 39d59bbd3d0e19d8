using UnityEngine;

/// <summary>
/// Basic WheelController to demonstrate rotating motion vectors
/// </summary>
public class ExampleWheelController : MonoBehaviour
{
    /// <summary>
    /// Keys for shader uniforms
    /// </summary>
    static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }

    /// <summary>
    /// Amount of torque applied on wheel on user input
    /// </summary>
    public float acceleration = 0.0f;

    /// <summary>
    /// Renderer that will have a custom uniform set to adjust motion vector amount
    /// </summary>
    public Renderer motionVectorRenderer = null;


    /// <summary>
    /// Rigidbody attached to the wheel
    /// </summary>
    private Rigidbody m_Rigidbody = null;

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        // Raise the spin cap to 100 rad/s to match the divisor in Update, since Unity's default
        // cap is far lower.
        m_Rigidbody.maxAngularVelocity = 100.0f;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // ForceMode.Acceleration ignores the wheel's mass and inertia, so the same
            // acceleration value gives the same spin-up on any wheel.
            m_Rigidbody.AddRelativeTorque(new Vector3(-1.0f * acceleration, 0.0f, 0.0f), ForceMode.Acceleration);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(1.0f * acceleration, 0.0f, 0.0f), ForceMode.Acceleration);
        }

        // Up arrow spins toward negative x, so forward spin gives a positive amount. For example,
        // -20 rad/s gives 0.2, and -50 rad/s gives 0.5, which is clamped to 0.25.
        float motionProportion = -m_Rigidbody.angularVelocity.x / 100.0f;

        if (motionVectorRenderer)
        {
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(motionProportion, -0.25f, 0.25f));
        }
    }
}
