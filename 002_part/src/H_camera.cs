using UnityEngine;

/// <summary>
/// Orbit camera: each camera of the scene is an object carrying an H_camera, and one of them is
/// current. Rot_Y turns it about the vertical axis and Zoom sets its distance to the point it looks
/// at, unless LockCameraControl is set; a shake moves it for a short while, then it settles back.
/// </summary>
public class H_camera : MonoBehaviour {
	public static H_camera CurCamera;

	public bool LockCameraControl;
	public float Rot_Y;
	public float Zoom = 10f;
	public float Zoom_speed = 10f;

	public Vector3 ShakeOffset { get; private set; }

	private Vector3 Pivot;
	private float Rot_X;
	private float AppliedRot_Y, AppliedZoom;
	private float ShakePower, ShakeTimer, ShakeDuration;

	void Awake () {
		// The camera looks at the point Zoom units in front of where the scene placed it.
		Rot_X = transform.eulerAngles.x;
		Rot_Y = AppliedRot_Y = transform.eulerAngles.y;
		AppliedZoom = Zoom;
		Pivot = transform.position + transform.forward * Zoom;

		if (CurCamera == null) {
			CurCamera = this;
		}
	}

	/// <summary>
	/// Makes the camera object of that name the only active one, and the current camera.
	/// </summary>
	public static void ChangeCamera (string name) {
		H_camera[] all = FindObjectsOfType<H_camera>(true);
		H_camera next = System.Array.Find(all, cam => cam.name == name);
		if (next == null) {
			Debug.LogError("H_camera: no camera named \"" + name + "\"");
			return;
		}

		foreach (H_camera cam in all) {
			cam.gameObject.SetActive(cam == next);
		}
		CurCamera = next;
	}

	/// <summary>
	/// One shake of the current camera, fading out over half a second.
	/// </summary>
	public static void ShakeOnce (float power) {
		if (CurCamera != null) CurCamera.Shake(power, 0.5f);
	}

	/// <summary>
	/// Call every frame to keep the current camera shaking; it settles 0.2 s after the last call.
	/// </summary>
	public static void ShakeRegular (float power) {
		if (CurCamera != null) CurCamera.Shake(power, 0.2f);
	}

	void Shake (float power, float duration) {
		// A weaker shake does not cut a stronger one short.
		float amplitude = power * 0.01f;
		if (amplitude < CurrentAmplitude()) return;

		ShakePower = amplitude;
		ShakeTimer = ShakeDuration = duration;
	}

	float CurrentAmplitude () {
		return ShakeTimer > 0 ? ShakePower * ShakeTimer / ShakeDuration : 0f;
	}

	void LateUpdate () {
		if (LockCameraControl) {
			Rot_Y = AppliedRot_Y;
			Zoom = AppliedZoom;
		} else {
			AppliedRot_Y = Rot_Y;
			AppliedZoom = Zoom;
		}

		ShakeTimer = Mathf.Max(0f, ShakeTimer - Time.deltaTime);
		ShakeOffset = Random.insideUnitSphere * CurrentAmplitude();

		Quaternion rot = Quaternion.Euler(Rot_X, AppliedRot_Y, 0);
		transform.rotation = rot;
		transform.position = Pivot - rot * Vector3.forward * AppliedZoom + ShakeOffset;

		if (CurCamera == this) {
			// The pointers' hits on H_input's plane, for a cursor on the ground.
			Camera cam = GetComponent<Camera>();
			for (int i = 0; i < 2; i++) {
				Ray ray = cam.ScreenPointToRay(H_input.coord[i] * Screen.width);
				float enter;
				if (H_input.intersPlane.Raycast(ray, out enter)) {
					H_input.PlaneIntersect[i] = ray.GetPoint(enter);
				}
			}
		}
	}
}
