using UnityEngine;

// Camera orbit script. Slowly rotates the camera around a target. Zoom with the mouse wheel

[AddComponentMenu("Camera-Control/Key Mouse Orbit")]
public class CameraRotation : MonoBehaviour {
	
	public  Transform target; // The transform for the camera to orbit around
	
	public  float distanceMin = 10.0f; // Minimum zoom distance
	public  float distanceMax = 15.0f; // Maximum zoom distance
	private  float distanceInitial = 12.5f; // Initial zoom distance
	
	public  int yMinLimit = -40; // The most it can look down
	public  int yMaxLimit = 80; // The most it can look up
	
	private float x = 0.0f; // Heading
	private float y = 0.0f; // Pitch

	private float distanceCurrent = 0.0f; // Used to lerp to a new distance

	private bool left = false; // Rotate left
	private bool right = false; // Rotate right

	private Matrix4x4 calibrationMatrix;

	void Start () 
	{
		// Accelerometer calibration
		calibrateAccelerometer();
		
		// Initial camera rotation
		x = this.transform.eulerAngles.y;
		y = this.transform.eulerAngles.x;

		// Starts midway between distanceMin 10 and distanceMax 15.
		distanceCurrent = distanceInitial;

		// Freeze rotation if we're using RigidBody physics
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
	}
	/// <summary>
	/// LateUpdate runs after all Update calls, so the camera follows where the target ended up this
	/// frame.
	/// </summary>
	void LateUpdate () 
	{
		if (target) 
		{
			
			// Steps are per frame, not scaled by deltaTime. At 60 fps the idle drift is 0.08 × 60
			// = 4.8 degrees per second.
			if (right)
				x += 0.1f;
			else if (left)
				x -= 0.1f;
			else
				x -= 0.08f;
			
			// Zoom Camera with the Mouse scrollwheel
			distanceCurrent = distanceCurrent - Input.GetAxis("Mouse ScrollWheel");
			
			// Clamp the distance between our max and min distance
			distanceCurrent = Mathf.Clamp(distanceCurrent, distanceMin, distanceMax);
			y = ClampAngle(y, yMinLimit, yMaxLimit); // Clamp the y angle so we don't go under or over the object.
			// Rotation first
			Quaternion rotation = Quaternion.Euler(y, x, 0);
			
			// Then distance (Relative to the camera's rotation and the distance variable)
			Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distanceCurrent) + target.position;
			
			// Update the rotation and position of the camera
			transform.rotation = rotation;
			transform.position = position;
		}
	}
	
	/// <summary>
	/// Wraps by a single 360 only outside ±360, then clamps. For example, 370 becomes 10, and 200
	/// with max 80 becomes 80.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) 
	{
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
	
	// Accelerometer Code
	public void calibrateAccelerometer() {
		Vector3 accelerator = Input.acceleration;
		// The rotation maps (0,0,-1) onto the tilt at calibration. Its inverse, applied in
		// getAccelerometer, gives readings relative to that pose.
		Quaternion quaternion = Quaternion.FromToRotation(new Vector3(0f, 0f, -1f), accelerator);
		Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, quaternion, new Vector3(1f, 1f, 1f));
		calibrationMatrix = matrix.inverse;
	}
   
	public Vector3 getAccelerometer(Vector3 accelerator) {
		return calibrationMatrix.MultiplyVector(accelerator);   
	} 
}
