// Stand-in for the Unity engine's rendering parts (renderers, materials, shaders, sprites, textures, meshes, fonts).
// Nothing is drawn; each keeps the state the game sets and reads.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        // A blank texture (missing art) is 4x4, the size of Unity's built-in white texture.
        [SerializeField] int m_Width = 4;
        [SerializeField] int m_Height = 4;

        public int width
        {
            get { return m_Width; }
        }

        public int height
        {
            get { return m_Height; }
        }
    }

    public class Texture2D : Texture
    {
    }

    public sealed class Sprite : Object
    {
        // A blank sprite (missing art) is the size of a small icon, so what is spaced by sprites
        // (the aim dots of the cannon) keeps a sensible spacing.
        [SerializeField] Rect m_Rect = new Rect(0f, 0f, 32f, 32f);
        [SerializeField] float m_PixelsPerUnit = 100f;

        public Rect rect
        {
            get { return m_Rect; }
        }

        public float pixelsPerUnit
        {
            get { return m_PixelsPerUnit; }
        }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        /// <summary>
        /// Any name gives a shader here, one cached instance per name; Unity's Shader.Find returns
        /// null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader shader;
            if (!shaders.TryGetValue(name, out shader))
            {
                shader = new Shader { name = name };
                shaders[name] = shader;
            }
            return shader;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        // A blank material (missing art) carries a blank main texture.
        public Material()
        {
            shader = Shader.Find("Standard");
            textures["_MainTex"] = new Texture2D();
        }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            textures = new Dictionary<string, Texture>(source.textures);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
        }

        public Shader shader { get; set; }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
        }

        public Texture GetTexture(string name)
        {
            Texture texture;
            return textures.TryGetValue(name, out texture) ? texture : null;
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            offsets[name] = value;
        }

        public Vector2 GetTextureOffset(string name)
        {
            Vector2 value;
            return offsets.TryGetValue(name, out value) ? value : Vector2.zero;
        }

        public void SetTextureScale(string name, Vector2 value)
        {
            scales[name] = value;
        }

        public Vector2 GetTextureScale(string name)
        {
            Vector2 value;
            return scales.TryGetValue(name, out value) ? value : Vector2.one;
        }
    }

    public class Renderer : Component
    {
        [SerializeField] bool m_Enabled = true;
        // A renderer of a blank prefab shows one blank material.
        [SerializeField] Material[] m_Materials = { new Material { name = "Default-Material" } };
        int instancedFor;

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = (Material[])value.Clone(); }
        }

        // As in Unity, the first use of material(s) gives this renderer its own copies.
        public Material[] materials
        {
            get
            {
                if (instancedFor != GetInstanceID())
                {
                    instancedFor = GetInstanceID();
                    var copies = new Material[m_Materials.Length];
                    for (int i = 0; i < copies.Length; i++)
                    {
                        copies[i] = m_Materials[i] == null ? null : new Material(m_Materials[i]) { name = m_Materials[i].name + " (Instance)" };
                    }
                    m_Materials = copies;
                }
                return (Material[])m_Materials.Clone();
            }
        }

        public Material material
        {
            get
            {
                Material[] all = materials;
                return all.Length > 0 ? all[0] : null;
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] Color m_Color = Color.white;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class MeshFilter : Component
    {
    }

    public sealed class Mesh : Object
    {
    }

    public class LineRenderer : Renderer
    {
        [SerializeField] Vector3[] m_Positions = { Vector3.zero, Vector3.forward };
        [SerializeField] float m_StartWidth = 1f;
        [SerializeField] float m_EndWidth = 1f;

        public void SetVertexCount(int count)
        {
            var positions = new Vector3[count];
            System.Array.Copy(m_Positions, positions, Mathf.Min(count, m_Positions.Length));
            m_Positions = positions;
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_Positions.Length)
            {
                Debug.LogError("LineRenderer.SetPosition index out of bounds!");
                return;
            }
            m_Positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return m_Positions[index];
        }

        public void SetWidth(float start, float end)
        {
            m_StartWidth = start;
            m_EndWidth = end;
        }
    }

    public sealed class Font : Object
    {
    }
}
