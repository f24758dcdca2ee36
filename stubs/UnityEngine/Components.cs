// Stand-in for the Unity engine: renderers, text, meshes, the camera, the Android Java bridge and
// the other engine types that the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class Font : Object { }
    public class AsyncOperation { }
    public struct Ray { }
    public struct RaycastHit { }
    public class Rigidbody : Component { }

    public class Shader : Object
    {
        /// <summary>
        /// Always returns a new Shader carrying the name, whereas Unity returns null for a shader
        /// it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public class Material : Object
    {
        public Material(Shader shader)
        {
            name = shader.name;
        }
    }

    public class Renderer : Component
    {
        [field: SerializeField] public Material material { get; set; }
    }

    public sealed class LineRenderer : Renderer
    {
        [SerializeField] private Vector3[] m_Positions = new Vector3[0];
        [field: SerializeField] public Color startColor { get; set; }
        [field: SerializeField] public Color endColor { get; set; }
        [field: SerializeField] public float startWidth { get; set; }
        [field: SerializeField] public float endWidth { get; set; }
        [field: SerializeField] public bool useWorldSpace { get; set; } = true;

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { Array.Resize(ref m_Positions, Math.Max(0, value)); }
        }

        /// <summary>An index outside positionCount is ignored.</summary>
        public void SetPosition(int index, Vector3 position)
        {
            if (index >= 0 && index < m_Positions.Length)
            {
                m_Positions[index] = position;
            }
        }

        public Vector3 GetPosition(int index)
        {
            return index >= 0 && index < m_Positions.Length ? m_Positions[index] : Vector3.zero;
        }

        /// <summary>Sets as many points as both the array and positionCount hold.</summary>
        public void SetPositions(Vector3[] positions)
        {
            Array.Copy(positions, m_Positions, Math.Min(positions.Length, m_Positions.Length));
        }
    }

    public sealed class MeshRenderer : Renderer { }

    public sealed class MeshFilter : Component
    {
        private Mesh m_Mesh;

        public Mesh mesh
        {
            get { return m_Mesh ?? (m_Mesh = new Mesh()); }
        }
    }

    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            triangles = new int[0];
        }
    }

    public sealed class TextMesh : Component
    {
        [field: SerializeField] public string text { get; set; } = "";
        [field: SerializeField] public Font font { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        [field: SerializeField] public float alpha { get; set; } = 1f;
        [field: SerializeField] public bool interactable { get; set; } = true;
        [field: SerializeField] public bool blocksRaycasts { get; set; } = true;
    }

    /// <summary>
    /// For the start: a world object that the pointer can press, a box of size world units around
    /// the object's centre.
    /// </summary>
    public sealed class Collider : Component
    {
        public Vector2 size = new Vector2(0.5f, 0.5f);
    }

    /// <summary>Orthographic, size 5: the screen's height spans 10 world units.</summary>
    public sealed class Camera : Behaviour
    {
        internal const float pixelsPerUnit = 1920 / 10f;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Player.sceneObjects.ToArray())
                {
                    if (go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() != null)
                    {
                        return go.GetComponent<Camera>();
                    }
                }
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ScreenToWorld(transform.position, position);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return WorldToScreen(transform.position, position);
        }

        internal static Vector3 ScreenToWorld(Vector3 camera, Vector3 screen)
        {
            return new Vector3(camera.x + (screen.x - Screen.width / 2f) / pixelsPerUnit, camera.y + (screen.y - Screen.height / 2f) / pixelsPerUnit, camera.z + screen.z);
        }

        internal static Vector3 WorldToScreen(Vector3 camera, Vector3 world)
        {
            return new Vector3((world.x - camera.x) * pixelsPerUnit + Screen.width / 2f, (world.y - camera.y) * pixelsPerUnit + Screen.height / 2f, world.z - camera.z);
        }
    }

    public struct UIVertex
    {
        public Vector3 position;
        public Color color;
        public Vector2 uv0;
    }

    /// <summary>Android's Java bridge: every call writes a console line naming the class, the method and its arguments.</summary>
    public class AndroidJavaObject
    {
        private readonly string className;

        /// <summary>
        /// No Java object is created; only a line is logged, whereas Unity's constructor
        /// instantiates the Java class through JNI.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Debug.Log("Android: new " + className + "(" + string.Join(", ", args) + ")");
        }

        protected AndroidJavaObject(string className, bool quiet)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Report(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Report(methodName, args);
            return Result<T>(methodName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Report(methodName, args);
            return Result<T>(methodName);
        }

        /// <summary>A constant comes back as its qualified name, an object as one named after it.</summary>
        public T GetStatic<T>(string fieldName)
        {
            return Result<T>(fieldName);
        }

        private void Report(string methodName, object[] args)
        {
            Debug.Log("Android: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }

        /// <summary>
        /// Strings come back as "Class.member" and objects as a new quiet wrapper. Any other type
        /// gives its default, for example 0 for Call&lt;int&gt; or false for Call&lt;bool&gt;,
        /// whereas Unity returns what the Java member yields.
        /// </summary>
        private T Result<T>(string member)
        {
            string qualified = className + "." + member;
            if (typeof(T) == typeof(string))
            {
                return (T)(object)qualified;
            }
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(qualified, true);
            }
            return default(T);
        }

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true)
        {
        }
    }
}
