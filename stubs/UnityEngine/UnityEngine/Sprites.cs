// Stand-in for the engine's sprites, meshes and mesh filters, sprite/line renderers, particle systems and render settings: they keep their state; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Sprite has no members in this stub, unlike Unity's, which carries a texture, a rect, a pivot
    /// and bounds among others.
    /// </summary>
    public class Sprite : Object { }

    public sealed class Mesh : Object
    {
        Vector3[] vertexList = new Vector3[0];
        Color[] colorList = new Color[0];
        public Vector3[] vertices { get => (Vector3[])vertexList.Clone(); set { vertexList = (Vector3[])value.Clone(); if (colorList.Length != vertexList.Length) colorList = new Color[0]; } }
        /// <summary>One colour a vertex, or none.</summary>
        public Color[] colors
        {
            get => (Color[])colorList.Clone();
            set
            {
                if (value != null && value.Length != 0 && value.Length != vertexList.Length) { Debug.LogError("Mesh.colors is out of bounds. The supplied array needs to be the same size as the Mesh.vertices array."); return; }
                colorList = value == null ? new Color[0] : (Color[])value.Clone();
            }
        }
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Renderer
    {
        readonly List<Vector3> points = new List<Vector3> { Vector3.zero, new Vector3(0, 0, 1) };
        public int positionCount
        {
            get => points.Count;
            set { while (points.Count > Math.Max(0, value)) points.RemoveAt(points.Count - 1); while (points.Count < value) points.Add(Vector3.zero); }
        }
        public Vector3 GetPosition(int index) => points[index];
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => Play(true);
        public void Play(bool withChildren) { isPlaying = true; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = true; }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren) { isPlaying = false; if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.isPlaying = false; }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
    }
}
