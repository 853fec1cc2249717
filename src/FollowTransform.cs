using UnityEngine;

[System.Serializable]
public class FollowTransform : MonoBehaviour {
	
	/// <summary>
	/// The target transform.
	/// </summary>
	public Transform targetTransform;
	
	/// <summary>
	/// If true this object will also copy the position and rotation of its target, if false only the position is copied
	/// </summary>
	public bool faceForward = false;
	
	/// <summary>
	/// A reference to this GameObjects transform. This is a cached for to optimise performance.
	/// </summary>
	private Transform thisTransform;
	
	/// <summary>
	/// This function is called when the script loads
	/// </summary>
	public virtual void Start() {
		
		//Cache this object's transform
		thisTransform = transform;
	}
	
	/// <summary>
	/// This function is called once per frame
	/// </summary>
	public virtual void Update() {
		
		// targetTransform must be assigned. Its position is copied every frame with no offset or
		// smoothing.
		thisTransform.position = targetTransform.position;
		
		//if faceForward has been checked in the inspector then we want this object to also face the same direction as it's target transform
		if(faceForward) {
			
			// Only the facing direction is copied, so roll around the target's forward axis is not
			// matched.
			thisTransform.forward = targetTransform.forward;
		}
	}
}
