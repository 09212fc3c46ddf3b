// Stand-in for the engine's camera, renderers, materials and textures: they keep their state; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = Color.black;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public int pixelWidth => targetTexture != null ? targetTexture.width : (int)(Screen.width * rect.width);
        public int pixelHeight => targetTexture != null ? targetTexture.height : (int)(Screen.height * rect.height);
        public float aspect => pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight;

        public static Camera main => allCameras.FirstOrDefault(c => c.CompareTag("MainCamera"));
        /// <summary>
        /// Always the main camera here; the engine gives the camera that is rendering at that
        /// moment, and null outside rendering.
        /// </summary>
        public static Camera current => main;
        public static Camera[] allCameras => FindObjectsOfType<Camera>().Where(c => c.isActiveAndEnabled).OrderBy(c => c.depth).ToArray();
        public static int allCamerasCount => allCameras.Length;

        public Ray ScreenPointToRay(Vector3 pos)
        {
            Vector3 v = ScreenToView(pos);
            if (orthographic)
                return new Ray(transform.TransformPoint(new Vector3(v.x * orthographicSize * aspect, v.y * orthographicSize, nearClipPlane)) , transform.forward);
            float t = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
            return new Ray(transform.position, transform.rotation * new Vector3(v.x * t * aspect, v.y * t, 1f));
        }
        Vector3 ScreenToView(Vector3 pos) => new Vector3(2f * pos.x / pixelWidth - 1f, 2f * pos.y / pixelHeight - 1f, pos.z);

        public Vector3 WorldToScreenPoint(Vector3 world)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
            float x, y;
            if (orthographic) { x = local.x / (orthographicSize * aspect); y = local.y / orthographicSize; }
            else
            {
                float t = Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
                x = local.z == 0 ? 0 : local.x / (local.z * t * aspect);
                y = local.z == 0 ? 0 : local.y / (local.z * t);
            }
            return new Vector3((x + 1f) / 2f * pixelWidth, (y + 1f) / 2f * pixelHeight, local.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 pos)
        {
            if (orthographic)
            {
                Vector3 v = ScreenToView(pos);
                return transform.TransformPoint(new Vector3(v.x * orthographicSize * aspect, v.y * orthographicSize, pos.z));
            }
            Ray r = ScreenPointToRay(pos);
            Vector3 fwd = transform.forward;
            float along = Vector3.Dot(r.direction, fwd);
            return r.GetPoint(along == 0 ? pos.z : pos.z / along);
        }
        public Vector3 WorldToViewportPoint(Vector3 world)
        {
            Vector3 s = WorldToScreenPoint(world);
            return new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v) => ScreenToWorldPoint(new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z));
        public Ray ViewportPointToRay(Vector3 v) => ScreenPointToRay(new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z));
        public void Render() { }
    }
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Renderer : Component
    {
        Material shared;
        Material instance;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// True whenever the renderer is enabled and its object is active; the engine counts it
        /// visible only when some camera sees it.
        /// </summary>
        public bool isVisible => enabled && gameObject.activeInHierarchy;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public Material sharedMaterial { get => shared; set { shared = value; instance = null; } }
        public Material material
        {
            get
            {
                if (instance == null) { instance = shared != null ? new Material(shared) : new Material((Shader)null); }
                return instance;
            }
            set { instance = value; shared = value; }
        }
        /// <summary>
        /// Only one material is held: the getter gives a one-item array and the setter keeps just
        /// the first item, unlike the engine's list with one material per slot.
        /// </summary>
        public Material[] materials { get => new[] { material }; set => material = value.Length > 0 ? value[0] : null; }
        public Material[] sharedMaterials { get => new[] { sharedMaterial }; set => sharedMaterial = value.Length > 0 ? value[0] : null; }
        /// <summary>
        /// A box at the object's position sized by its world scale, not the engine's box around the
        /// drawn mesh.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
    }
    public class MeshRenderer : Renderer { }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new shader here; the engine gives null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public static int PropertyToID(string name) => name.GetHashCode();
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? "Material"; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            foreach (var p in source.props) props[p.Key] = p.Value;
        }

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }

        T Get<T>(string key, T fallback) => props.TryGetValue(key, out object v) && v is T t ? t : fallback;
        /// <summary>
        /// True only for names already set on this material; the engine asks the shader, which
        /// knows its properties before any are set.
        /// </summary>
        public bool HasProperty(string name) => props.ContainsKey(name) || props.ContainsKey(name + "_ST.offset");
        public void SetColor(string name, Color value) => props[name] = value;
        public Color GetColor(string name) => Get(name, Color.white);
        public void SetFloat(string name, float value) => props[name] = value;
        public float GetFloat(string name) => Get(name, 0f);
        public void SetInt(string name, int value) => props[name] = value;
        public int GetInt(string name) => Get(name, 0);
        public void SetVector(string name, Vector4 value) => props[name] = value;
        public Vector4 GetVector(string name) => Get(name, Vector4.zero);
        public void SetTexture(string name, Texture value) => props[name] = value;
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public void SetTextureOffset(string name, Vector2 value) => props[name + "_ST.offset"] = value;
        public Vector2 GetTextureOffset(string name) => Get(name + "_ST.offset", Vector2.zero);
        public void SetTextureScale(string name, Vector2 value) => props[name + "_ST.scale"] = value;
        public Vector2 GetTextureScale(string name) => Get(name + "_ST.scale", Vector2.one);
        public void EnableKeyword(string keyword) => props["kw:" + keyword] = true;
        public void DisableKeyword(string keyword) => props.Remove("kw:" + keyword);
        public bool IsKeywordEnabled(string keyword) => props.ContainsKey("kw:" + keyword);
    }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 1;
        public virtual int height { get; set; } = 1;
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
    }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public Color GetPixel(int x, int y) => pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = c; }
        public Color[] GetPixels() => (Color[])pixels.Clone();
        public void SetPixels(Color[] colors) => pixels = (Color[])colors.Clone();
        public void Apply() { }
        /// <summary>
        /// A new 4 by 4 texture whose pixels are default, all-zero colors, so GetPixel reads clear
        /// black, not the white the engine's texture holds.
        /// </summary>
        public static Texture2D whiteTexture => new Texture2D(4, 4);
        public static Texture2D blackTexture => new Texture2D(4, 4);
    }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        RenderTexture() : this(0, 0, 0) { } // a blank placeholder asset
        public static RenderTexture active { get; set; }
        public bool Create() => true;
        public void Release() { }
        public bool IsCreated() => true;
    }
}
