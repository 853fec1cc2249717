/*
 * Each frame before culling, replaces the camera's near clipping plane with a plane through the
 * target transform's position, facing world down, by rewriting the third row of the projection
 * matrix.
 */
using UnityEngine;

[System.Serializable]
public class Boundary {
	
	public Vector2 min = Vector2.zero;
	
	public Vector2 max = Vector2.zero;
}

[System.Serializable]
public class ObliqueNear : MonoBehaviour {
   
	public Transform plane;
   
   // Obliquely clip the camera frustum against the plane.
   // clipPlane is in camera space.
	public virtual Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane) {
		var q = projection.inverse * new Vector4(
			Mathf.Sign(clipPlane.x),
			Mathf.Sign(clipPlane.y),
			1.0F,
			1.0F
		);
		// Scaling makes Dot(c, q) equal 2, so the far plane still passes through q, the clip-space
		// corner opposite the plane mapped back into camera space.
		var c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
		// third row = clip plane - fourth row
		projection[2] = c.x - projection[3];
		// Matrix4x4 indices are column-major, so 2, 6, 10 and 14 are the third row.
		projection[6] = c.y - projection[7];
		projection[10] = c.z - projection[11];
		projection[14] = c.w - projection[15];
		
		return projection;

   	}
	
	public virtual void  OnPreCull () {	
		var projection = camera.projectionMatrix;
		var worldToCamera = camera.worldToCameraMatrix;
		
		var pointInCamSpace = worldToCamera.MultiplyPoint(plane.position);
		  var normal = worldToCamera.MultiplyVector(-Vector3.up);
		  normal.Normalize();

		  Vector4 clipPlane = normal;
		  clipPlane.w = -Vector3.Dot(normal, pointInCamSpace);
		
		camera.projectionMatrix = CalculateObliqueMatrix(projection, clipPlane);
	 }
}
