using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Sample : MonoBehaviour {

	public GameObject Cursor3D;

	public GameObject DriftingTruck;

    private float DriftTimer;

	void Start () 
	{
		
	}

	void Update () 
	{
		//To set another camera type, simply draw it in the Hierarchy and set its type
		//Then, you can set it active via H_camera.ChangeCamera("name")
		//Or you can make it active by default on Start()

		if (Input.GetKeyDown(KeyCode.Alpha1)){
			// The names must match camera objects in the scene.
			H_camera.ChangeCamera("mainCamera");
		}

		if (Input.GetKeyDown(KeyCode.Alpha2)){
			H_camera.ChangeCamera("Cam_View");
		}

		if (Input.GetKeyDown(KeyCode.Alpha3)){
			H_camera.ChangeCamera("Cam_View1");
		}

		if (Input.GetKeyDown(KeyCode.Alpha4)){
			H_camera.ChangeCamera("Cam_View2");
		}

		if (Input.GetKeyDown(KeyCode.Alpha5)){
			H_camera.ChangeCamera("Camera_Strategic");
		}

		if (Input.GetKeyDown(KeyCode.Alpha6)){
			H_camera.ChangeCamera("Camera_Shooter");
		}

		if (Input.GetKeyDown(KeyCode.Alpha7)){
			H_camera.ChangeCamera("Camera_Platformer");
		}

		if (Input.GetKeyDown(KeyCode.Alpha8)){
			H_camera.ChangeCamera("Camera_Targeted");
		}

	
		//To do a shake, simply use these 2 functions:
		if (Input.GetKeyDown(KeyCode.Space)){
			// Space gives a single shake; holding E calls ShakeRegular every frame.
			H_camera.ShakeOnce(60);
		}

		//You can toggle camera lock via Q button
		if (Input.GetKeyDown(KeyCode.Q)){
			H_camera.CurCamera.LockCameraControl = !H_camera.CurCamera.LockCameraControl;
		}

		if (Input.GetKey(KeyCode.E)){
			H_camera.ShakeRegular(30);
		}

		//accelerometr control sample
		if (H_input.Use_Accelerometr) {
			// Tilt is in -1..1, so this turns the camera by up to 2 units each frame, tied to
			// frame rate.
			H_camera.CurCamera.Rot_Y -=  H_input.Accelerometr_Tilt * 2;
		}

		//Just to render a cursor on ground
		Cursor3D.transform.position = H_input.PlaneIntersect[0];

		DriftTimer+=Time.deltaTime*1.7f;
		// The sine offset by -0.4 swings the truck between about -21 and 9 degrees, biased to one
		// side.
		DriftingTruck.transform.rotation = Quaternion.Euler(0,(Mathf.Sin(DriftTimer)-0.4f)*15,0);
	}
}
