/*
 * Static math helpers: clamping, table-based sine and cosine at whole-degree resolution, plain and
 * squared distances, 2D point rotation, and smoothing of values and angles. The sine table is
 * filled in Awake, so the RAD and GRAD lookups return 0 until an H_math component has awakened.
 * Flow, Fade and AngularInterpol_RAD scale their step by Time.deltaTime, so each call advances one
 * frame's worth.
 */
using UnityEngine;

public class H_math : MonoBehaviour {
	
	public static float PI2 = 2*3.1415927f;
	public static float PI = 3.1415927f;
	static float[] sincostable = new float[360];

	public static void Limit (ref float Value, float min, float max) {
		if (Value<min) {
			Value = min;
			return;
		}
		
		if (Value>max) {
			Value = max;
		}
	}

	public static float RADsin (float corner) {
		// Radians are converted to degrees, truncated toward zero, then wrapped into 0..359. For
		// example, -0.5 rad is -28.6°, becomes -28 and then 332, and returns sin 332°.
		int _corner = (int)(corner/3.1415927f*180f);
		
		_corner=_corner % 360;
		if (_corner<0) {
			_corner+=360;
		}
		
		return sincostable[_corner];
	}

	public static float RADcos (float corner) {
		// Cosine reuses the sine table through cos θ = sin(θ + 90°), and the 90 is added before
		// truncation.
		int _corner = (int)(corner/3.1415927f*180f + 90);
		
		_corner=_corner % 360;
		if (_corner<0) {
			_corner+=360;
		}
		
		return sincostable[_corner];
	}

	public static float GRADsin (float corner) {
		int _corner = (int)(corner);
		
		_corner=_corner % 360;
		if (_corner<0) {
			_corner+=360;
		}
		
		return sincostable[_corner];
	}
	
	public static float GRADcos (float corner) {
		int _corner = (int)(corner + 90);
		
		_corner=_corner % 360;
		if (_corner<0) {
			_corner+=360;
		}
		
		return sincostable[_corner];
	}

	public static float FindDistance3D(Vector3 p1, Vector3 p2) {
		return Vector3.Distance(p1, p2);
	}
	
	public static float FindDistance2D(Vector2 p1, Vector2 p2) {
		return Vector2.Distance(p1, p2);
	}

	/// <summary>
	/// Returns the squared distance without a square root, so it must be compared with squared
	/// thresholds; (0,0,0) to (1,2,2) gives 9, not 3.
	/// </summary>
	public static float FindDistance3D_opt(Vector3 p1, Vector3 p2) {
		float X,Y,Z;
		X = p2.x - p1.x; X*=X;
		Y = p2.y - p1.y; Y*=Y;
		Z = p2.z - p1.z; Z*=Z;
		return X+Y+Z;
	}
	
	public static float FindDistance2D_opt(Vector2 p1, Vector2 p2) {
		float X,Y;
		X = p2.x - p1.x; X*=X;
		Y = p2.y - p1.y; Y*=Y;
		return X+Y;
	}

	void Awake () {
		for (int i=0;i<360;i++) {
			sincostable[i] = Mathf.Sin(0.017453292f*i); //1градус в рад = 0.01745, PI/180
		}
	}


	/// <summary>
	/// Rotates clockwise by rot in an x-right, y-up frame, so (1,0) with rot π/2 becomes (0,-1).
	/// This variant reads the table, so rot is truncated to whole degrees.
	/// </summary>
	public static void RotPointInLocalSpace_optSinCos(ref float localX, ref float localY, float rot) {
		float sinv = RADsin(rot);
		float cosv = RADcos(rot);
		float PrevX = localX;
		float PrevY = localY;
		localX = PrevX * cosv + PrevY * sinv;
		localY = PrevY * cosv - PrevX * sinv;
	}

	public static void RotPointInLocalSpace(ref float localX, ref float localY, float rot) {
		float sinv = Mathf.Sin(rot);
		float cosv = Mathf.Cos(rot);
		float PrevX = localX;
		float PrevY = localY;
		localX = PrevX * cosv + PrevY * sinv;
		localY = PrevY * cosv - PrevX * sinv;
	}

	public static void AngularFlow_RAD (ref float who, float to, int mul, int div) {//works good on >=60  fps ,  <60 very acceptibly  ,  <20 will go craaazy
		while (to<PI2) to+=PI2;
		while (who>PI2) who = who - PI2;
		while (to-who>PI) who = who + PI2;

		// The loops unwrap who so it lies at most half a turn below to, and Flow then takes the
		// short way. In degrees, who 350 and to 10 turn into to 370, so who rises through 360; the
		// result is left unwrapped.
		Flow(ref who, to, mul, div);
	}
	public static void AngularFlow_GRAD (ref float who, float to, int mul, int div) {
		while (to<360) to+=360;
		while (who>360) who = who - 360;
		while (to-who>180) who = who + 360;

		Flow(ref who, to, mul, div);
	}

	public static float AngularInterpol_RAD_noTimeFactor (ref float who, float to, float noTimeFactor) {
		float speed = 0;

		while (who<0) who += PI2;
		while (who>=PI2) who -= PI2;
		while (to<0) to += PI2;
		while (to>=PI2) to -= PI2;

		// A is the direct difference, and B and C are the differences across the 0/2π seam;
		// whichever is under π in magnitude is the short way. For example, with who 0.1, to 6.2
		// and a step of 0.05, only C ≈ -0.183 qualifies, so who becomes 0.05.
		float A = to - who;
		float B = to+PI2 - who;
		float C = to-PI2 - who;

		if (Mathf.Abs(A) < PI) {
			if (A<0) {
				if (A + noTimeFactor < 0) {
					speed = -noTimeFactor;
				} else {
					speed = 0;
				}
			} else {
				if (A - noTimeFactor > 0) {
					speed = noTimeFactor;
				} else {
					speed = 0;
				}
			}
		} else if (Mathf.Abs(B) < PI) {
			if (B<0) {
				if (B + noTimeFactor < 0) {
					speed = -noTimeFactor;
				} else {
					speed = 0;
				}
			} else {
				if (B - noTimeFactor > 0) {
					speed = noTimeFactor;
				} else {
					speed = 0;
				}
			}
		} else if (Mathf.Abs(C) < PI) {
			if (C<0) {
				if (C + noTimeFactor < 0) {
					speed = -noTimeFactor;
				} else {
					speed = 0;
				}
			} else {
				if (C - noTimeFactor > 0) {
					speed = noTimeFactor;
				} else {
					speed = 0;
				}
			}
		}

		// If the gap is within one step, or no candidate is under π, who snaps to to and 0 is
		// returned.
		if (speed == 0) {
			who = to;
		} else {
			who += speed;
		}

		return speed;
	}

	public static void AngularInterpol_RAD (ref float who, float to, float stepAutoTF) {
		stepAutoTF *= Time.deltaTime;

		float speed = 0;

		while (who<0) who += PI2;
		while (who>=PI2) who -= PI2;
		while (to<0) to += PI2;
		while (to>=PI2) to -= PI2;
		
		float A = to - who;
		float B = to+PI2 - who;
		float C = to-PI2 - who;
		
		if (Mathf.Abs(A) < PI) {
			if (A<0) {
				if (A + stepAutoTF < 0) {
					speed = -stepAutoTF;
				} else {
					speed = 0;
				}
			} else {
				if (A - stepAutoTF > 0) {
					speed = stepAutoTF;
				} else {
					speed = 0;
				}
			}
		} else if (Mathf.Abs(B) < PI) {
			if (B<0) {
				if (B + stepAutoTF < 0) {
					speed = -stepAutoTF;
				} else {
					speed = 0;
				}
			} else {
				if (B - stepAutoTF > 0) {
					speed = stepAutoTF;
				} else {
					speed = 0;
				}
			}
		} else if (Mathf.Abs(C) < PI) {
			if (C<0) {
				if (C + stepAutoTF < 0) {
					speed = -stepAutoTF;
				} else {
					speed = 0;
				}
			} else {
				if (C - stepAutoTF > 0) {
					speed = stepAutoTF;
				} else {
					speed = 0;
				}
			}
		}
		
		if (speed == 0) {
			who = to;
		} else {
			who += speed;
		}
	}

	public static void Flow (ref float who, float to, int mul, int div) {
		// Eases toward (who·mul + to)/div at 10 × deltaTime. The fixed point is to/(div − mul), so
		// the value settles on to only when div = mul + 1. For example, mul 4 and div 5 at 60 fps
		// close about 3.3% of the gap per frame.
		who += (((who*mul + to)/div) - who)*Time.deltaTime*10f;
	}
	
	public static void Flow (ref Vector3 who, Vector3 to, int mul, int div) {
		float tfparam = Time.deltaTime*10f;

		who.x += (((who.x*mul + to.x)/div) - who.x)*tfparam;
		who.y += (((who.y*mul + to.y)/div) - who.y)*tfparam;
		who.z += (((who.z*mul + to.z)/div) - who.z)*tfparam;
	}

	public static void Flow (ref Vector2 who, Vector2 to, int mul, int div) {
		float tfparam = Time.deltaTime*10f;

		who.x += (((who.x*mul + to.x)/div) - who.x)*tfparam;
		who.y += (((who.y*mul + to.y)/div) - who.y)*tfparam;
	}

	public static void FlowNoTimeFactor (ref float who, float to, int mul, int div) {
		who = (who*mul + to)/div;
	}

	/// <summary>
	/// Moves at a constant StepAutoTF per second and clamps so the value never passes to; equal
	/// values are left unchanged.
	/// </summary>
	public static void Fade (ref float who, float to, float StepAutoTF) {
		if (who<to) {
			who += StepAutoTF * Time.deltaTime;

			if (who>to) {
				who = to;
			}
		}
		else if (who>to) {
			who -= StepAutoTF * Time.deltaTime;

			if (who<to) {
				who = to;
			}
		}
	}
}
