/*
 * Gathers touch and mouse-button input in LateUpdate and exposes it through static per-pointer
 * arrays, with slot 0 and slot 1, for other scripts to poll. Each frame it measures a clamped
 * real-time step TF, normalizes positions by screen width, and derives press, hold, release, click
 * and drag offsets for each slot. It also detects double taps on slot 0, drives the current
 * H_camera's Zoom from a two-finger pinch, and filters accelerometer tilt. OnGUI draws CursorTex
 * at the pointer when the own-cursor option is on.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class H_input : MonoBehaviour {
	public static H_input singletone;
	//active
	private static Vector2[] prevframe = new Vector2[2];
	public static bool[] Down = new bool[2];
	public static bool[] Up = new bool[2];
	public static bool[] Downed = new bool[2];
	public static bool[] Click = new bool[2];
	public static bool[] Moving = new bool[2];
	public static Vector2[] coord = new Vector2[2];
	public static Vector2[] start = new Vector2[2];
	public static Vector2[] final = new Vector2[2];
	public static Vector2[] delta = new Vector2[2];
	public static Vector2[] Frame_delta= new Vector2[2];
	public static float TF = 0.017f;

	//own cursor
	public bool Use_Own_Cursor;
	public Texture CursorTex;

	//options
	public static bool Invert_X_axis, Invert_Y_axis, Invert_Zoom;
	public static bool OnGui, OverGui;// use it for dontClick, пример: if(H_input.Down[0] && !H_input.OverGui)

	//dbltap
	public static bool DoubleClickTap;
	public static Vector2 DblTapFirst;
	private static float dbltaptimer; //use H_input.Click[0] as single tap

	public static Vector2 MMcoord;
	public static Vector2 Mouse_Move_delta;
	public static void Hide_Cursor () {
		Cursor.visible = false;
		HideCursor = true;
	}
	public static void Show_Cursor () {
		if (singletone==null) {
			singletone = GameObject.Find("H_core").GetComponent<H_input>();
		}
		HideCursor = false;

		if (!singletone.Use_Own_Cursor)
		if (!Cursor.visible) {
			Debug.Log("Cursor.visible set to true");
			Cursor.visible = true;
		}
	}
	public static bool HideCursor;

	//Accelerometr
	public static float Accelerometr_Tilt;
	public static bool Use_Accelerometr;
	public void Toggle_Use_Accelerometr(){Set_Use_Accelerometr(!Use_Accelerometr);}
	public static void Set_Use_Accelerometr(bool Set){
		PlayerPrefs.SetInt("Acceler", Set? 1 : 0);
		Use_Accelerometr = Set;
		
		// LateUpdate stops writing the tilt while the accelerometer is disabled, so the tilt is
		// zeroed here to keep a stale value from being read.
		if (!Use_Accelerometr) {
			Accelerometr_Tilt = 0;
		}
	}

	//math
	static float PrevTime;

	//Pinch zoom
	static float RememberTouchesDst;

	//math plane raycast
	public float PlaneIntersectHeight;
	public bool VerticalPlane;
	public static Vector3[] PlaneIntersect = new Vector3[2];
	public static Plane intersPlane;
	public static float DivMultiplayer;

	void Awake () {
		singletone = this;

		if (VerticalPlane) {
			intersPlane = new Plane(Vector3.forward, new Vector3(0,0,PlaneIntersectHeight));
		} else {
			intersPlane = new Plane(Vector3.up, new Vector3(0,PlaneIntersectHeight,0));
		}
	}


	void LateUpdate () {

		// Both x and y are divided by the width. On a 1920x1080 screen the centre (960,540)
		// becomes (0.5,0.28125), and all distances below are in width units.
		DivMultiplayer = 1f/Screen.width;

		if (EventSystem.current != null) {
			OverGui = EventSystem.current.IsPointerOverGameObject();
		}
		
		// realtimeSinceStartup keeps TF independent of Time.timeScale. On the first frame PrevTime
		// is 0, so the clamp caps that step at 0.05.
		TF = Time.realtimeSinceStartup-PrevTime;
		PrevTime = Time.realtimeSinceStartup;

		if (TF > 0.05f) TF = 0.05f; else if (TF < 0.001f) TF = 0.001f;

		Vector2 oldMM = MMcoord;
		MMcoord = new Vector2(Input.mousePosition.x, Input.mousePosition.y) * DivMultiplayer;
		Mouse_Move_delta = MMcoord - oldMM;

		DoubleClickTap = false;

		if (dbltaptimer > 0) {
			dbltaptimer -= TF;
			if (dbltaptimer <= 0) {
				dbltaptimer = 0;
			}
		}

		int Fingers = Input.touchCount;

		// Slot i uses the i-th touch when one exists and its fingerId is at most 2. Otherwise
		// index stays -1 and the slot falls back to mouse button i.
		for (int i=0;i<2;i++) {	//max two fingers
			int index = -1;
			if (i<Fingers) {
				index = Input.touches[i].fingerId;
				if (index > 2) index = -1;

				if (index == 1) {
					Moving[1] = false;
					Click[1] = false;
				}
			}
			
			Click[i] = false;
			
			Down [i] = (index!=-1 && Input.touches[i].phase == TouchPhase.Began || Input.GetMouseButtonDown(i))? true : false;
			Downed [i] = (index!=-1 && (Input.touches[i].phase == TouchPhase.Stationary || Input.touches[i].phase == TouchPhase.Moved) || Input.GetMouseButton(i))? true : false;
			Up [i] = (index!=-1 && (Input.touches[i].phase == TouchPhase.Ended || Input.touches[i].phase == TouchPhase.Canceled) || Input.GetMouseButtonUp(i))? true : false;

			if (index != -1) {
				coord[i] = new Vector2(Input.touches[i].position.x, Input.touches[i].position.y) * DivMultiplayer;
			} else {
				coord[i] = new Vector2(Input.mousePosition.x, Input.mousePosition.y) * DivMultiplayer;
			}

			if (Down[i]) {
				if (EventSystem.current != null) {
					OnGui = EventSystem.current.IsPointerOverGameObject();
				}

				Downed[i] = false;
				if (i == 0)
				if (dbltaptimer <= 0) {
					dbltaptimer = 0.7f;
					DblTapFirst = coord[i];
				} else {
					if (Mathf.Abs(DblTapFirst.x - coord[i].x)<0.05f && Mathf.Abs(DblTapFirst.y - coord[i].y)<0.05f) {
						dbltaptimer = 0;
						DoubleClickTap = true;
					} else {
						DblTapFirst = coord[i];
						dbltaptimer = 0.7f;
					}
				}

				prevframe[i] = start[i] = coord[i];
				Frame_delta [i] = delta [i] = new Vector2 (0, 0);
				Moving[i] = false;
				Click[i] = false;

			} else if (Downed[i]) {
				// While held these track the offset from the press point and from the last frame.
				delta[i] = start[i]-coord[i];
				// delta runs from the current point to the press point, while Frame_delta runs
				// from last frame to this one. Dragging right therefore makes delta.x negative but
				// Frame_delta.x positive, and any nonzero delta suppresses Click on release.
				Frame_delta[i] = coord[i] - prevframe[i];	// use delta while moving pad!
				prevframe[i] = coord[i];
				if (delta[i] != Vector2.zero) Moving[i] = true;
			} else if (Up[i]) {
				if (!Moving[i]) {
					Click[i] = true;
					final[i] = coord[i];
				}
				Moving[i] = false;
				Downed[i] = false;
			}
		}

		// Down[1] sets the baseline finger distance. Each frame with both slots held, Zoom changes
		// by the change in distance since the last frame; for example, fingers spreading from 0.30
		// to 0.32 add -0.03 × Zoom_speed, or the opposite with Invert_Zoom.
		if (Fingers != 0) {
			if (Down[1]) {
				RememberTouchesDst = H_math.FindDistance2D(coord[0], coord[1]);
			}
			
			if (Downed[0] && Downed[1]) {
				float newdst = H_math.FindDistance2D(coord[0], coord[1]);
				
				if (!H_camera.CurCamera.LockCameraControl) {
					if (Invert_Zoom) {
						H_camera.CurCamera.Zoom -= (RememberTouchesDst - newdst) * 1.5f * H_camera.CurCamera.Zoom_speed;
					} else {
						H_camera.CurCamera.Zoom += (RememberTouchesDst - newdst) * 1.5f * H_camera.CurCamera.Zoom_speed;
					}
				}
				
				RememberTouchesDst = newdst;
			}
		}


		if (Use_Accelerometr) {
			// Tilt is doubled, zeroed when under 0.15 (raw x under 0.075), and clamped to ±1. For
			// example, x 0.3 gives 0.6 and x 0.7 gives 1.
			float rawInput = Input.acceleration.x*2f;

			if (Mathf.Abs(rawInput)>0.15f) {
				Accelerometr_Tilt = Mathf.Clamp(rawInput, -1f, 1f);
			} else
				Accelerometr_Tilt = 0f;
		}
	}

	void OnGUI () {
		if (Use_Own_Cursor) {
			if (!HideCursor) {
				Vector3 pos = Input.mousePosition;
				// mousePosition has its origin at the bottom left and GUI at the top left, so y is
				// flipped and the texture's top-left corner sits at the pointer.
				GUI.Label(new Rect(pos.x, Screen.height-pos.y, CursorTex.width, CursorTex.height), CursorTex);
			}
		}
	}
}
