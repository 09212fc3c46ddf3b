/*
 * Drives the input, gamepad, math, texture-scrolling and camera components through a stepped
 * engine loop with simulated Input values. NewCore resets the loop, builds the input and math
 * object plus a camera registered as CurCamera, and steps once. Frame optionally presses or
 * releases a key and then advances exactly one step. Each assertion therefore reads the state that
 * one step produced. The expected values treat the screen as 1920 pixels wide.
 */
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class Part002Tests
    {
        static GameObject NewCore()
        {
            EngineLoop.Reset();
            var core = new GameObject("H_core");
            core.AddComponent<H_input>();
            core.AddComponent<H_math>();
            var cam = new GameObject("mainCamera");
            cam.AddComponent<Camera>();
            cam.AddComponent<H_camera>();
            // CurCamera is set by hand before the first step so that input and camera code find a
            // current camera at once.
            H_camera.CurCamera = cam.GetComponent<H_camera>();
            // One warm-up step, so the tests' first Frame is not the components' first update.
            EngineLoop.Step();
            return core;
        }

        static void Frame(KeyCode? press = null, KeyCode? release = null)
        {
            if (press.HasValue) Input.PressKey(press.Value);
            if (release.HasValue) Input.ReleaseKey(release.Value);
            EngineLoop.Step();
        }

        [Fact]
        public void MouseGivesDownDownedUpClickAndDoubleTap()
        {
            NewCore();
            // The middle of a 1920-pixel width gives a coord x of 960 / 1920 = 0.5.
            Input.mousePosition = new Vector3(960, 540, 0);
            // Down is true only on the press step, and Downed becomes true one step later.
            Frame(press: KeyCode.Mouse0);
            Assert.True(H_input.Down[0]);
            Assert.False(H_input.Downed[0]);
            Assert.Equal(0.5f, H_input.coord[0].x, 3);
            Frame();
            Assert.True(H_input.Downed[0]);
            // A release with no movement counts as both Up and Click.
            Frame(release: KeyCode.Mouse0);
            Assert.True(H_input.Up[0]);
            Assert.True(H_input.Click[0]);

            // A press right after a click is expected to count as a double tap.
            Frame(press: KeyCode.Mouse0);
            Assert.True(H_input.DoubleClickTap);
            Frame(release: KeyCode.Mouse0);

            // The 0.2 s run separates this pair from the earlier double tap. The last press lands
            // 0.06 × 1920 = 115.2 px from the click and is expected not to count.
            EngineLoop.Run(0.2f);
            Frame(press: KeyCode.Mouse0);
            Frame(release: KeyCode.Mouse0);
            Input.mousePosition = new Vector3(960 + 0.06f * 1920, 540, 0);
            Frame(press: KeyCode.Mouse0);
            Assert.False(H_input.DoubleClickTap);
        }

        [Fact]
        public void MouseDragIsMovingAndItsReleaseIsNoClick()
        {
            NewCore();
            Input.mousePosition = new Vector3(960, 540, 0);
            Frame(press: KeyCode.Mouse0);
            // A 192 px move is 0.1 of the width. delta x is expected to be -0.1, with its sign
            // opposite to Frame_delta's +0.1.
            Input.mousePosition = new Vector3(960 + 192, 540, 0);
            Frame();
            Assert.True(H_input.Moving[0]);
            Assert.Equal(-0.1f, H_input.delta[0].x, 3);
            Assert.Equal(0.1f, H_input.Frame_delta[0].x, 3);
            // A release that ends a drag gives Up but no Click.
            Frame(release: KeyCode.Mouse0);
            Assert.True(H_input.Up[0]);
            Assert.False(H_input.Click[0]);
        }

        [Fact]
        public void PinchZoomsUnlessLockedAndTiltHasADeadZoneAndIsSaved()
        {
            NewCore();
            H_camera cam = H_camera.CurCamera;
            // Local helper that builds a touch at y 500 for a given finger and phase.
            Touch T(int id, float x, TouchPhase p) => new Touch { fingerId = id, position = new Vector2(x, 500), phase = p };
            float zoom = cam.Zoom;
            // The finger gap starts at 600 px and shrinks to 400 px. The expected zoom rises by
            // 200 / 1920 × 1.5 × Zoom_speed, which is about 0.156 × Zoom_speed.
            Input.SetTouches(T(0, 400, TouchPhase.Began), T(1, 1000, TouchPhase.Began));
            EngineLoop.Step();
            Input.SetTouches(T(0, 500, TouchPhase.Moved), T(1, 900, TouchPhase.Moved));
            EngineLoop.Step();
            Assert.Equal(zoom + (600f - 400f) / 1920f * 1.5f * cam.Zoom_speed, cam.Zoom, 3);

            // With control locked, a wider pinch leaves Zoom unchanged.
            cam.LockCameraControl = true;
            zoom = cam.Zoom;
            Input.SetTouches(T(0, 300, TouchPhase.Moved), T(1, 1100, TouchPhase.Moved));
            EngineLoop.Step();
            Assert.Equal(zoom, cam.Zoom);
            // Clearing the touches keeps them out of the accelerometer checks that follow.
            Input.SetTouches();

            // The setting is saved in PlayerPrefs under "Acceler" as 1 or 0.
            H_input.Set_Use_Accelerometr(true);
            Assert.Equal(1, PlayerPrefs.GetInt("Acceler"));
            // An x of 0.05 falls inside the dead zone and gives 0. An x of 0.3 gives 0.6, and -0.9
            // is clamped to -1.
            Input.acceleration = new Vector3(0.05f, 0, 0);
            EngineLoop.Step();
            Assert.Equal(0f, H_input.Accelerometr_Tilt);
            Input.acceleration = new Vector3(0.3f, 0, 0);
            EngineLoop.Step();
            Assert.Equal(0.6f, H_input.Accelerometr_Tilt, 4);
            Input.acceleration = new Vector3(-0.9f, 0, 0);
            EngineLoop.Step();
            Assert.Equal(-1f, H_input.Accelerometr_Tilt);
            // Turning the setting off also resets the tilt to 0.
            H_input.Set_Use_Accelerometr(false);
            Assert.Equal(0, PlayerPrefs.GetInt("Acceler"));
            Assert.Equal(0f, H_input.Accelerometr_Tilt);
        }

        [Fact]
        public void GamepadDpadAxesBecomeEdgesAndButtonsMapAsWritten()
        {
            // This test builds only the gamepad, without NewCore.
            EngineLoop.Reset();
            new GameObject("pad").AddComponent<H_Gamepad>();
            // On the first step the axis gives both KeyDown and KeyDowned. On the next step only
            // Downed stays true.
            Input.SetAxis("Joystick_Y", 1f);
            EngineLoop.Step();
            Assert.True(H_Gamepad.L_Up_KeyDown && H_Gamepad.L_Up_KeyDowned);
            EngineLoop.Step();
            Assert.False(H_Gamepad.L_Up_KeyDown);
            Assert.True(H_Gamepad.L_Up_KeyDowned);
            Input.SetAxis("Joystick_Y", -1f);
            EngineLoop.Step();
            Assert.True(H_Gamepad.L_Down_KeyDown);
            // Swinging straight from +1 to -1 starts Down, yet no Up release is reported.
            Assert.False(H_Gamepad.L_Up_KeyUp);
            Input.SetAxis("Joystick_Y", 0f);
            EngineLoop.Step();
            Assert.True(H_Gamepad.L_Down_KeyUp);

            // JoystickButton2 drives R_Down, not R_Left.
            Frame(press: KeyCode.JoystickButton2);
            Assert.True(H_Gamepad.R_Down_KeyDown);
            Assert.False(H_Gamepad.R_Left_KeyDown);
            Frame(release: KeyCode.JoystickButton2);
            Assert.True(H_Gamepad.R_Down_KeyUp);
        }

        [Fact]
        public void MathTableWrapsAnglesAndInterpolatesTheShortWay()
        {
            NewCore();
            // The sin and cos values come from a table read through the angle. GRADcos(420) wraps
            // to 60°, giving 0.5, and a negative angle such as -90° is accepted.
            Assert.Equal(1f, H_math.RADsin(H_math.PI / 2 + 0.001f), 4);
            Assert.Equal(1f, H_math.RADcos(0f), 4);
            Assert.Equal(-1f, H_math.GRADsin(-90f), 4);
            Assert.Equal(0.5f, H_math.GRADcos(420f), 4);
            float v = 5f;
            H_math.Limit(ref v, 0f, 3f);
            Assert.Equal(3f, v);

            // From 6.2 toward 0.1 the short way goes forward across 2π, a gap of about 0.183. A
            // step of 0.05 gives 6.25. A step of 1 reaches the target, returns 0 and leaves the
            // value wrapped to 0.1.
            float who = 6.2f;
            float step = H_math.AngularInterpol_RAD_noTimeFactor(ref who, 0.1f, 0.05f);
            Assert.Equal(0.05f, step);
            Assert.Equal(6.25f, who, 4);
            step = H_math.AngularInterpol_RAD_noTimeFactor(ref who, 0.1f, 1f);
            Assert.Equal(0f, step);
            Assert.Equal(0.1f, who, 4);

            float f = 0f;
            // With these arguments the value reaches 1 in a single call.
            H_math.FlowNoTimeFactor(ref f, 4f, 3, 4);
            Assert.Equal(1f, f);
            f = 0f;
            // A rate of 100 brings the value to its target of 1 in one call.
            H_math.Fade(ref f, 1f, 100f);
            Assert.Equal(1f, f);
        }

        [Fact]
        public void TextureOffsetMovesBySpeedAndWrapsByOneTile()
        {
            EngineLoop.Reset();
            var go = new GameObject("belt");
            Material m = go.AddComponent<MeshRenderer>().material;
            // At 0.6 per second the offset is 0.6 after 1 s. After 2 s it is 1.2, which wraps by
            // one tile to 0.2.
            go.AddComponent<H_TexTranslating>().Speed = new Vector2(0f, 0.6f);
            EngineLoop.Run(1f);
            Assert.Equal(0.6f, m.GetTextureOffset("_MainTex").y, 3);
            EngineLoop.Run(1f);
            Assert.Equal(0.2f, m.GetTextureOffset("_MainTex").y, 3);
        }

        [Fact]
        public void SampleSceneAnswersKeysWithCamerasLockAndShake()
        {
            SampleScene scene = SampleScene.Build();
            Assert.Equal("mainCamera", H_camera.CurCamera.name);
            // Key "3" switches to Cam_View1 and removes the main camera object, so Find no longer
            // returns it.
            scene.Apply("3");
            Assert.Equal("Cam_View1", H_camera.CurCamera.name);
            Assert.False(GameObject.Find("mainCamera"));

            // Locking control makes a manual Rot_Y change revert on the next step.
            scene.Apply("q");
            Assert.True(H_camera.CurCamera.LockCameraControl);
            float rot = H_camera.CurCamera.Rot_Y;
            H_camera.CurCamera.Rot_Y += 30f;
            EngineLoop.Step();
            Assert.Equal(rot, H_camera.CurCamera.Rot_Y);

            // Space starts a shake, and the offset returns to zero within one second.
            scene.Apply("space");
            Assert.NotEqual(Vector3.zero, H_camera.CurCamera.ShakeOffset);
            scene.Apply("wait 1");
            Assert.Equal(Vector3.zero, H_camera.CurCamera.ShakeOffset);

            // An unknown camera name leaves the current camera in place. A wait command returns a
            // status text that contains "truck=".
            H_camera.ChangeCamera("noSuchCamera");
            Assert.Equal("Cam_View1", H_camera.CurCamera.name);
            Assert.Contains("truck=", scene.Apply("wait 0.1"));
        }
    }
}
