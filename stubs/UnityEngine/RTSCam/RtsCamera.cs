// Stand-in for the RTS Camera asset: an orbit camera around a look-at point (distance, rotation, tilt, bounds), which can follow a target, and its mouse and click helpers; nothing is rendered.
using System;
using System.Collections;
using UnityEngine;

namespace RTSCam
{
    public class RtsCamera : MonoBehaviour
    {
        public Vector3 LookAt;
        public float Distance = 20f;
        public float Rotation;
        public float Tilt = 45f;
        public bool Smoothing = true;
        public float MoveDampening = 5f;
        public Vector3 MinBounds = new Vector3(-100f, -100f, -100f);
        public Vector3 MaxBounds = new Vector3(100f, 100f, 100f);
        public float MinDistance = 1f;
        public float MaxDistance = 100f;
        public float LookAtHeightOffset;
        /// <summary>The height the look-at point is held at when no target is followed.</summary>
        public float lookHeight;
        public Action<Transform> OnEndFollow;
        [NonSerialized] public Transform _followTarget;
        [NonSerialized] GameObject cameraTarget;

        public Transform FollowTarget => _followTarget;
        public bool IsFollowing => _followTarget != null;
        /// <summary>An object kept at the look-at point.</summary>
        public Transform CameraTarget => (cameraTarget != null ? cameraTarget : (cameraTarget = new GameObject(name + "_CameraTarget"))).transform;

        public void Follow(Transform target, bool snap = false)
        {
            _followTarget = target;
            if (snap && target != null) { LookAt = target.position + Vector3.up * LookAtHeightOffset; Place(1f); }
        }
        public void Follow(GameObject target, bool snap = false) => Follow(target != null ? target.transform : null, snap);
        /// <summary>The flag some callers pass is taken and not used by the stand-in.</summary>
        public void EndFollow(bool flag = true)
        {
            Transform was = _followTarget;
            _followTarget = null;
            if (was != null) OnEndFollow?.Invoke(was);
        }
        /// <summary>Brings the look-at point and the distance back inside the bounds.</summary>
        public void UpdateBounds()
        {
            LookAt = Vector3.Max(MinBounds, Vector3.Min(MaxBounds, LookAt));
            Distance = Mathf.Clamp(Distance, MinDistance, MaxDistance);
        }
        /// <summary>The stand-in's dampening is the set <see cref="MoveDampening"/> at every distance: nothing to update.</summary>
        public void UpdateMoveDampening() { }
        /// <summary>Waits a frame, then snaps the camera to where it should be.</summary>
        public IEnumerator CameraFIX()
        {
            yield return null;
            Place(1f);
        }

        void LateUpdate()
        {
            if (_followTarget != null) LookAt = _followTarget.position + Vector3.up * LookAtHeightOffset;
            else LookAt = new Vector3(LookAt.x, lookHeight, LookAt.z);
            UpdateBounds();
            Place(Smoothing ? Mathf.Clamp01(Time.deltaTime * MoveDampening) : 1f);
        }
        void Place(float blend)
        {
            Vector3 wanted = LookAt + Quaternion.Euler(Tilt, Rotation, 0f) * (Vector3.back * Distance);
            transform.position = Vector3.Lerp(transform.position, wanted, blend);
            transform.LookAt(LookAt);
            CameraTarget.transform.position = LookAt;
        }
    }

    /// <summary>Mouse control of an RtsCamera on the same object: the scroll wheel zooms, the "Mouse X"/"Mouse Y" axes pan while the middle button is held.</summary>
    public class RtsCameraMouse : MonoBehaviour
    {
        public bool AllowPan = true;
        public bool AllowZoom = true;
        public float ZoomSpeed = 10f;
        public float PanSpeed = 1f;
        [NonSerialized] RtsCamera rts;

        void Update()
        {
            if (rts == null) rts = GetComponent<RtsCamera>();
            if (rts == null) return;
            if (AllowZoom && Input.mouseScrollDelta.y != 0f) rts.Distance -= Input.mouseScrollDelta.y * ZoomSpeed;
            if (AllowPan && Input.GetMouseButton(2))
            {
                Vector3 pan = Quaternion.Euler(0f, rts.Rotation, 0f) * new Vector3(-Input.GetAxis("Mouse X"), 0f, -Input.GetAxis("Mouse Y")) * PanSpeed;
                if (pan != Vector3.zero) { rts.EndFollow(); rts.LookAt += pan; }
            }
        }
    }

    /// <summary>A click on the object makes its RtsCamera follow it.</summary>
    public class FollowOnClick : MonoBehaviour
    {
        public RtsCamera RtsCamera;
        public bool Snap;
        public void SetRtsCamera(RtsCamera rtsCamera) => RtsCamera = rtsCamera;
        public void OnMouseDown() { if (RtsCamera != null) RtsCamera.Follow(transform, Snap); }
    }
}
