// Stand-in for the Path Creator asset: a Bézier path through anchor points, sampled into a vertex path that gives points along it by distance.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PathCreation
{
    public enum EndOfPathInstruction { Loop, Reverse, Stop }

    public class BezierPath
    {
        readonly List<Vector3> anchors;
        float autoControlLength = 0.3f;
        public BezierPath(IEnumerable<Vector3> points) { anchors = points.ToList(); }
        /// <summary>How far the automatic control points reach towards the neighbouring anchors (0: straight segments).</summary>
        public float AutoControlLength { get => autoControlLength; set => autoControlLength = Mathf.Max(value, 0f); }
        internal int NumAnchorPoints => anchors.Count;

        /// <summary>The four points of segment <paramref name="i"/>: its anchors and their automatic control points, as the asset sets them (the path's first and last controls halfway to the next control).</summary>
        internal Vector3[] Segment(int i)
        {
            Vector3 p0 = anchors[i], p3 = anchors[i + 1], p1 = Control(i, +1), p2 = Control(i + 1, -1);
            if (i == 0) p1 = (p0 + p2) * 0.5f;
            if (i + 2 == anchors.Count) p2 = (p3 + p1) * 0.5f;
            return new[] { p0, p1, p2, p3 };
        }
        /// <summary>The control point on the <paramref name="side"/> of anchor <paramref name="i"/> (+1: towards the next anchor), along the anchor's tangent.</summary>
        Vector3 Control(int i, int side)
        {
            Vector3 anchor = anchors[i], dir = Vector3.zero;
            if (i > 0) dir += (anchors[i - 1] - anchor).normalized;
            if (i < anchors.Count - 1) dir -= (anchors[i + 1] - anchor).normalized;
            float reach = (anchors[i + side] - anchor).magnitude * autoControlLength;
            return anchor - side * dir.normalized * reach;
        }
    }

    public class VertexPath
    {
        const int StepsPerSegment = 20;
        readonly List<Vector3> points = new List<Vector3>();
        readonly List<float> distances = new List<float>();

        internal VertexPath(BezierPath bezier, Transform space)
        {
            if (bezier != null)
                for (int s = 0; s < bezier.NumAnchorPoints - 1; s++)
                {
                    Vector3[] p = bezier.Segment(s);
                    for (int k = s == 0 ? 0 : 1; k <= StepsPerSegment; k++)
                    {
                        float t = k / (float)StepsPerSegment, u = 1f - t;
                        Add(u * u * u * p[0] + 3f * u * u * t * p[1] + 3f * u * t * t * p[2] + t * t * t * p[3], space);
                    }
                }
            if (points.Count == 0) Add(Vector3.zero, space);
        }
        void Add(Vector3 local, Transform space)
        {
            Vector3 world = space != null ? space.TransformPoint(local) : local;
            distances.Add(points.Count == 0 ? 0f : distances[distances.Count - 1] + Vector3.Distance(points[points.Count - 1], world));
            points.Add(world);
        }

        public float length => distances[distances.Count - 1];

        public Vector3 GetPointAtDistance(float dst, EndOfPathInstruction endOfPathInstruction = EndOfPathInstruction.Loop)
        {
            if (length <= 0f) return points[0];
            if (endOfPathInstruction == EndOfPathInstruction.Loop) dst = Mathf.Repeat(dst, length);
            else if (endOfPathInstruction == EndOfPathInstruction.Reverse) dst = Mathf.PingPong(dst, length);
            else dst = Mathf.Clamp(dst, 0f, length);
            int i = distances.BinarySearch(dst);
            if (i >= 0) return points[i];
            i = ~i;
            if (i >= points.Count) return points[points.Count - 1];
            float span = distances[i] - distances[i - 1];
            return Vector3.Lerp(points[i - 1], points[i], span <= 0f ? 0f : (dst - distances[i - 1]) / span);
        }
    }

    public class PathCreator : MonoBehaviour
    {
        BezierPath bezier;
        [System.NonSerialized] VertexPath vertexPath;
        /// <summary>Setting the Bézier path rebuilds the vertex path.</summary>
        public BezierPath bezierPath { get => bezier; set { bezier = value; vertexPath = null; } }
        public VertexPath path => vertexPath ?? (vertexPath = new VertexPath(bezier, transform));
    }
}
