// Stand-in for the Sample scene file of part 002: builds the objects the Sample script expects and feeds it typed keys.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Player
{
    public sealed class SampleScene
    {
        public static readonly string[] CameraNames =
            { "mainCamera", "Cam_View", "Cam_View1", "Cam_View2", "Camera_Strategic", "Camera_Shooter", "Camera_Platformer", "Camera_Targeted" };
        public GameObject Cursor { get; private set; }
        public GameObject Truck { get; private set; }

        public static SampleScene Build()
        {
            EngineLoop.Reset();
            var scene = new SampleScene();
            var core = new GameObject("H_core");
            core.AddComponent<H_input>();
            core.AddComponent<H_Gamepad>();
            core.AddComponent<H_math>();
            new GameObject("EventSystem").AddComponent<EventSystem>();

            for (int i = 0; i < CameraNames.Length; i++)
            {
                var go = new GameObject(CameraNames[i]);
                go.SetActive(false);
                go.AddComponent<Camera>();
                go.AddComponent<H_camera>();
                go.transform.rotation = Quaternion.Euler(45f, i * 45f, 0f);
                go.transform.position = go.transform.rotation * new Vector3(0f, 0f, -10f - 2f * i);
                go.GetComponent<H_camera>().Zoom = 10f + 2f * i;
                if (i == 0) { go.tag = "MainCamera"; go.SetActive(true); }
            }

            scene.Cursor = new GameObject("Cursor3D");
            scene.Truck = new GameObject("DriftingTruck");
            var sampleObject = new GameObject("Sample");
            sampleObject.SetActive(false);
            var sample = sampleObject.AddComponent<Sample>();
            sample.Cursor3D = scene.Cursor;
            sample.DriftingTruck = scene.Truck;
            sampleObject.SetActive(true);
            // In Unity, Input.mousePosition and Input.acceleration are read-only and Input has no
            // PressKey, ReleaseKey or SetTouches; this stub's Input lets the scene set them
            // directly.
            Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
            EngineLoop.Step();
            return scene;
        }

        /// <summary>Takes one typed line (a key or a pointer action), runs the frames it takes, and describes the scene after it.</summary>
        public string Apply(string line)
        {
            string[] w = line.Trim().ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) { EngineLoop.Step(); return Describe(); }
            switch (w[0])
            {
                case "space": Tap(KeyCode.Space); break;
                case "q": Tap(KeyCode.Q); break;
                case "e": Input.PressKey(KeyCode.E); EngineLoop.Run(0.5f); Input.ReleaseKey(KeyCode.E); EngineLoop.Step(); break;
                case "mouse": Input.mousePosition = new Vector3(Num(w, 1), Num(w, 2), 0f); EngineLoop.Step(); break;
                case "click": Tap(KeyCode.Mouse0); break;
                case "accel": H_input.Set_Use_Accelerometr(w.Length < 2 || w[1] != "off"); EngineLoop.Step(); break;
                case "tilt": Input.acceleration = new Vector3(Num(w, 1), 0f, 0f); EngineLoop.Step(); break;
                case "pinch": Pinch(Num(w, 1), Num(w, 2)); break;
                case "wait": EngineLoop.Run(Num(w, 1)); break;
                default:
                    if (w[0].Length == 1 && w[0][0] >= '1' && w[0][0] <= '8') Tap(KeyCode.Alpha0 + (w[0][0] - '0'));
                    else return "unknown input: " + line + " (keys 1-8, space, q, e, mouse X Y, click, accel on|off, tilt X, pinch FROM TO, wait SECONDS)";
                    break;
            }
            return Describe();
        }

        static float Num(string[] w, int i) => w.Length > i && float.TryParse(w[i], NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : 0f;

        static void Tap(KeyCode key)
        {
            Input.PressKey(key);
            EngineLoop.Step();
            Input.ReleaseKey(key);
            EngineLoop.Step();
        }

        /// <summary>Two fingers spread FROM screen widths apart, moved to TO apart, then lifted.</summary>
        static void Pinch(float from, float to)
        {
            float cx = Screen.width / 2f, cy = Screen.height / 2f;
            Touch T(int id, float spread, TouchPhase phase) =>
                new Touch { fingerId = id, position = new Vector2(cx + (id == 0 ? -1 : 1) * spread * Screen.width / 2f, cy), phase = phase };
            Input.SetTouches(T(0, from, TouchPhase.Began), T(1, from, TouchPhase.Began));
            EngineLoop.Step();
            Input.SetTouches(T(0, to, TouchPhase.Moved), T(1, to, TouchPhase.Moved));
            EngineLoop.Step();
            Input.SetTouches(T(0, to, TouchPhase.Ended), T(1, to, TouchPhase.Ended));
            EngineLoop.Step();
            Input.SetTouches();
            EngineLoop.Step();
        }

        public string Describe()
        {
            H_camera cam = H_camera.CurCamera;
            return string.Format(CultureInfo.InvariantCulture,
                "camera={0} locked={1} rotY={2:F1} zoom={3:F2} shake={4} cursor={5} truck={6:F1}",
                cam != null ? cam.name : "none", cam != null && cam.LockCameraControl, cam != null ? cam.Rot_Y : 0f,
                cam != null ? cam.Zoom : 0f, cam != null ? cam.ShakeOffset.ToString() : "-", Cursor.transform.position,
                Mathf.DeltaAngle(0f, Truck.transform.eulerAngles.y));
        }
    }
}
