/*
 * On start, gives Object1 and Object2 the same upward push and opposite spins, one about the left
 * axis and the other about the right.
 */
using UnityEngine;

public class AddForce : MonoBehaviour
{
    public float hoverForce;
    public GameObject Object1;
    public GameObject Object2;
	
    void Start()
    {

			// ForceMode.Acceleration ignores mass, so both objects get the same change whatever
			// their masses.
			Object1.rigidbody.AddForce(Vector3.up* hoverForce, ForceMode.Acceleration);
			Object1.rigidbody.AddTorque(Vector3.left * hoverForce, ForceMode.Acceleration);
			
			Object2.rigidbody.AddForce(Vector3.up* hoverForce, ForceMode.Acceleration);
			Object2.rigidbody.AddTorque(Vector3.right * hoverForce, ForceMode.Acceleration);
    }
	
    void Main() {}
}
