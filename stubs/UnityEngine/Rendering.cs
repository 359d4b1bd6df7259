// Stand-in for the 3D engine (UnityEngine): rendering, physics and immediate-mode GUI as plain data.
// Nothing is drawn: cameras render black pixels, GUI calls are recorded, bodies and joints only hold values.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Canvas : Behaviour { }
    public class Sprite : Object { }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        internal Color[] pixels;
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public Color GetPixel(int x, int y)
        {
            // Coordinates outside the texture are always clamped here; Unity clamps or repeats
            // them according to the texture's wrap mode.
            x = Math.Max(0, Math.Min(width - 1, x));
            y = Math.Max(0, Math.Min(height - 1, y));
            return pixels[y * width + x];
        }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            Color[] block = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
            {
                Array.Copy(pixels, (y + j) * width + x, block, j * blockWidth, blockWidth);
            }
            return block;
        }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++)
            {
                Array.Copy(colors, j * blockWidth, pixels, (y + j) * width + x, blockWidth);
            }
        }
        /// <summary>Copies from the active render texture.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            RenderTexture rt = RenderTexture.active;
            if (rt == null) { return; }
            for (int j = 0; j < (int)source.height && destY + j < height; j++)
            {
                for (int i = 0; i < (int)source.width && destX + i < width; i++)
                {
                    int sx = (int)source.x + i, sy = (int)source.y + j;
                    if (sx < rt.width && sy < rt.height) { pixels[(destY + j) * width + destX + i] = rt.pixels[sy * rt.width + sx]; }
                }
            }
        }
        /// <summary>
        /// Empty here because the pixel array is the only copy; Unity needs Apply to upload
        /// SetPixels changes to the GPU.
        /// </summary>
        public void Apply() { }

        public byte[] EncodeToJPG() { return EncodeToJPG(75); }
        public byte[] EncodeToJPG(int quality)
        {
            using (Bitmap bmp = new Bitmap(width, height))
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Color c = pixels[y * width + x];
                        // Texture rows run bottom-up, image rows top-down.
                        bmp.SetPixel(x, height - 1 - y, System.Drawing.Color.FromArgb(To8(c.r), To8(c.g), To8(c.b)));
                    }
                }
                ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), e => e.FormatID == ImageFormat.Jpeg.Guid);
                EncoderParameters ps = new EncoderParameters(1);
                ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)quality);
                using (MemoryStream ms = new MemoryStream())
                {
                    bmp.Save(ms, jpeg, ps);
                    return ms.ToArray();
                }
            }
        }
        static int To8(float f) { return (int)(Mathf.Clamp(f, 0f, 1f) * 255f + 0.5f); }
    }

    public class Material : Object
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        HashSet<string> keywords = new HashSet<string>();
        public Color color { get; set; } = Color.white;
        internal Material(string name) { this.name = name; }
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            floats = new Dictionary<string, float>(source.floats);
            keywords = new HashSet<string>(source.keywords);
        }
        internal override Object CloneAsset() { Material m = new Material(this); m.name = name + "(Clone)"; return m; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public void EnableKeyword(string keyword) { keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[1];
        bool instanced;
        public bool enabled { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;

        internal override Component CloneComponent()
        {
            Renderer r = (Renderer)base.CloneComponent();
            r.shared = (Material[])shared.Clone();
            r.instanced = false;
            return r;
        }
        public Material sharedMaterial { get { return shared.Length > 0 ? shared[0] : null; } set { if (shared.Length == 0) { shared = new Material[1]; } shared[0] = value; } }
        public Material[] sharedMaterials { get { return (Material[])shared.Clone(); } set { shared = (Material[])value.Clone(); instanced = false; } }
        /// <summary>The first read makes copies of the shared materials for this renderer alone.</summary>
        public Material[] materials
        {
            get
            {
                if (!instanced)
                {
                    for (int i = 0; i < shared.Length; i++)
                    {
                        if (shared[i] != null) { shared[i] = (Material)shared[i].CloneAsset(); shared[i].name = shared[i].name.Replace("(Clone)", " (Instance)"); }
                    }
                    instanced = true;
                }
                return (Material[])shared.Clone();
            }
            set { shared = (Material[])value.Clone(); instanced = true; }
        }
        public Material material
        {
            get { Material[] m = materials; return m.Length > 0 ? m[0] : null; }
            set { sharedMaterial = value; instanced = true; }
        }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
    public class MeshFilter : Component { public Mesh sharedMesh { get; set; } }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector2[] uv4 { get; set; }
        public int vertexCount { get { return vertices.Length; } }
        /// <summary>
        /// The UVs are dropped, so uv4 and the other channels keep their values; Unity stores them
        /// on the mesh.
        /// </summary>
        public void SetUVs(int channel, List<Vector3> uvs) { }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[0];
        public bool useWorldSpace { get; set; }
        public float startWidth { get; set; }
        public float endWidth { get; set; }
        public int positionCount { get { return points.Length; } set { Array.Resize(ref points, value); } }
        public void SetPosition(int index, Vector3 position) { points[index] = position; }
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public LightShadows shadows { get; set; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public Vector3 centerOfMass { get; set; }
    }

    public class Joint : Component
    {
        public bool autoConfigureConnectedAnchor { get; set; } = true;
        public Rigidbody connectedBody { get; set; }
        public Vector3 anchor { get; set; }
        public Vector3 connectedAnchor { get; set; }
    }

    /// <summary>Holds the motor values; with no physics the angle never changes.</summary>
    public class HingeJoint : Joint
    {
        public float angle { get; set; }
        public JointMotor motor { get; set; }
    }

    public class Camera : Behaviour
    {
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public RenderTexture targetTexture { get; set; }
        public float fieldOfView { get; set; } = 60f;
        /// <summary>The colour the target is cleared to (nothing else is drawn).</summary>
        public Color backgroundColor { get; set; } = Color.black;

        /// <summary>Calls OnPreRender and OnPostRender on this camera's scripts; the target is cleared
        /// to the background colour.</summary>
        public void Render()
        {
            Player.SendToCamera(this, "OnPreRender");
            if (targetTexture != null)
            {
                for (int i = 0; i < targetTexture.pixels.Length; i++) { targetTexture.pixels[i] = backgroundColor; }
            }
            Player.SendToCamera(this, "OnPostRender");
        }

        /// <summary>Perspective projection into this camera's pixel rectangle, origin bottom-left; z is the depth.</summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float pw = rect.width * Screen.width, ph = rect.height * Screen.height;
            float f = (float)(1.0 / Math.Tan(fieldOfView * Math.PI / 360.0));
            float z = v.z == 0f ? 1E-06f : v.z;
            float nx = v.x / z * f * ph / pw, ny = v.y / z * f;
            return new Vector3(rect.x * Screen.width + (nx + 1f) * 0.5f * pw, rect.y * Screen.height + (ny + 1f) * 0.5f * ph, v.z);
        }
    }

    public class GUIStyleState { public Color textColor { get; set; } }
    public class GUIStyle
    {
        public GUIStyleState normal { get; } = new GUIStyleState();
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
    }
    public class GUIContent
    {
        public string text;
        public GUIContent(string text) { this.text = text; }
    }

    /// <summary>Records what the scripts draw in the current OnGUI repaint pass.</summary>
    public static class GUI
    {
        public static int depth { get; set; }
        /// <summary>Label texts drawn in the last repaint pass.</summary>
        public static List<string> Labels { get; } = new List<string>();
        /// <summary>Textures drawn in the last repaint pass.</summary>
        public static List<Texture> Textures { get; } = new List<Texture>();
        internal static void NewPass() { Labels.Clear(); Textures.Clear(); }
        public static void DrawTexture(Rect position, Texture image) { Textures.Add(image); }
        public static void Label(Rect position, string text, GUIStyle style) { Labels.Add(text); }
        public static void Label(Rect position, GUIContent content, GUIStyle style) { Labels.Add(content.text); }
    }
}
