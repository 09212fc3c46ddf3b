/*
 * Polls Unity input once per frame in Update and publishes every pad control as static fields, so
 * other scripts can read it without a reference to this component. Analog sticks are copied as raw
 * floats. The Joystick_X and Joystick_Y axes are turned into four directional button triads by
 * comparing this frame's axis value with the held flag stored last frame. All other controls come
 * straight from GetKeyDown, GetKey and GetKeyUp on fixed joystick buttons. Because the state is
 * static, a reader in another Update may see this frame's values or last frame's, depending on
 * script execution order.
 */
using UnityEngine;

	public class H_Gamepad : MonoBehaviour {
		//keyboard
		public static bool L1_KeyDown, L1_KeyDowned, L1_KeyUp;
		public static bool L2_KeyDown, L2_KeyDowned, L2_KeyUp;
		public static bool L_Up_KeyDown, L_Up_KeyDowned, L_Up_KeyUp;
		public static bool L_Down_KeyDown, L_Down_KeyDowned, L_Down_KeyUp;
		public static bool L_Left_KeyDown, L_Left_KeyDowned, L_Left_KeyUp;
		public static bool L_Right_KeyDown, L_Right_KeyDowned, L_Right_KeyUp;
		
		public static bool R1_KeyDown, R1_KeyDowned, R1_KeyUp;
		public static bool R2_KeyDown, R2_KeyDowned, R2_KeyUp;
		public static bool R_Up_KeyDown, R_Up_KeyDowned, R_Up_KeyUp;
		public static bool R_Down_KeyDown, R_Down_KeyDowned, R_Down_KeyUp;
		public static bool R_Left_KeyDown, R_Left_KeyDowned, R_Left_KeyUp;
		public static bool R_Right_KeyDown, R_Right_KeyDowned, R_Right_KeyUp;

		public static bool Select_KeyDown, Select_KeyDowned, Select_KeyUp;
		public static bool Start_KeyDown, Start_KeyDowned, Start_KeyUp;

		//axes
		public static bool LStick_KeyDown, LStick_KeyDowned, LStick_KeyUp;
		/// <summary>
		/// Stick values are copied unchanged from the named axes, so their range and dead zone come
		/// from how those axes are set up in the Input Manager.
		/// </summary>
		public static float Input_LStick_X, Input_LStick_Y;

        public static bool RStick_KeyDown, RStick_KeyDowned, RStick_KeyUp;
        public static float Input_RStick_X, Input_RStick_Y;


        void Update() {
			//axes
			Input_LStick_X=Input.GetAxis("Stick1_X");
			Input_LStick_Y=Input.GetAxis("Stick1_Y");
			Input_RStick_X=Input.GetAxis("Stick2_X");
			Input_RStick_Y=Input.GetAxis("Stick2_Y");

			float AxisX = Input.GetAxis("Joystick_X");
			float AxisY = Input.GetAxis("Joystick_Y");

			// KeyDown and KeyUp must be computed before KeyDowned is overwritten, because they
			// compare against last frame's held state. For example, AxisY going from 0 to 0.4 sets
			// KeyDown once, and after that only KeyDowned stays true.
			L_Up_KeyDown = ((!L_Up_KeyDowned)&&(AxisY > 0f))? true:false;
			// A release is reported only when the axis reads exactly 0, so an axis that jumps from
			// positive straight to negative clears L_Up_KeyDowned without setting L_Up_KeyUp.
			L_Up_KeyUp = ((L_Up_KeyDowned)&&(AxisY == 0f))? true:false;
			L_Up_KeyDowned = (AxisY > 0f)? true:false;

			L_Down_KeyDown = ((!L_Down_KeyDowned)&&(AxisY < 0f))? true:false;
			L_Down_KeyUp = ((L_Down_KeyDowned)&&(AxisY == 0f))? true:false;
			L_Down_KeyDowned = (AxisY < 0f)? true:false;

			
			L_Left_KeyDown = ((!L_Left_KeyDowned)&&(AxisX < 0f))? true:false;
			L_Left_KeyUp = ((L_Left_KeyDowned)&&(AxisX == 0f))? true:false;
			L_Left_KeyDowned = (AxisX < 0f)? true:false;
			
			L_Right_KeyDown = ((!L_Right_KeyDowned)&&(AxisX > 0f))? true:false;
			L_Right_KeyUp = ((L_Right_KeyDowned)&&(AxisX == 0f))? true:false;
			L_Right_KeyDowned = (AxisX > 0f)? true:false;
			
			L1_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton4);
			L1_KeyDowned = Input.GetKey(KeyCode.JoystickButton4);
			L1_KeyUp = Input.GetKeyUp(KeyCode.JoystickButton4);
			
			L2_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton6);
			L2_KeyDowned = Input.GetKey(KeyCode.JoystickButton6);
			L2_KeyUp = Input.GetKeyUp(KeyCode.JoystickButton6);

			LStick_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton10);
			LStick_KeyDowned = Input.GetKey(KeyCode.JoystickButton10);
			LStick_KeyUp = Input.GetKeyUp(KeyCode.JoystickButton10);

			R_Up_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton0);
			R_Up_KeyUp = Input.GetKeyUp(KeyCode.JoystickButton0);
			R_Up_KeyDowned = Input.GetKey(KeyCode.JoystickButton0);
			
			R_Down_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton2);
			R_Down_KeyUp = Input.GetKeyUp(KeyCode.JoystickButton2);
			R_Down_KeyDowned = Input.GetKey(KeyCode.JoystickButton2);
			
			R_Left_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton3);
			R_Left_KeyUp = Input.GetKeyUp(KeyCode.JoystickButton3);
			R_Left_KeyDowned = Input.GetKey(KeyCode.JoystickButton3);
			
			R_Right_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton1);
			R_Right_KeyUp = Input.GetKeyUp(KeyCode.JoystickButton1);
			R_Right_KeyDowned = Input.GetKey(KeyCode.JoystickButton1);		

			R1_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton5);
			R1_KeyDowned = Input.GetKey(KeyCode.JoystickButton5);
			R1_KeyUp  = Input.GetKeyUp(KeyCode.JoystickButton5);
			
			R2_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton7);
			R2_KeyDowned = Input.GetKey(KeyCode.JoystickButton7);
			R2_KeyUp  = Input.GetKeyUp(KeyCode.JoystickButton7);

			RStick_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton11);
			RStick_KeyDowned = Input.GetKey(KeyCode.JoystickButton11);
			RStick_KeyUp = Input.GetKeyUp(KeyCode.JoystickButton11);

			Select_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton8);
			Select_KeyDowned = Input.GetKey(KeyCode.JoystickButton8);
			Select_KeyUp  = Input.GetKeyUp(KeyCode.JoystickButton8);
			
			Start_KeyDown = Input.GetKeyDown(KeyCode.JoystickButton9);
			Start_KeyDowned = Input.GetKey(KeyCode.JoystickButton9);
			Start_KeyUp  = Input.GetKeyUp(KeyCode.JoystickButton9);
		}

	}
