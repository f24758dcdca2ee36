// Stand-in for the Unity engine's UI: events, UI behaviours, graphics, text, images and buttons.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    /// <summary>
    /// Imitates the engine's UI events and graphics. A UnityEvent calls its listeners in the order
    /// they were added, from a copy of the list. A Graphic rebuilds its mesh into builtMesh only
    /// after SetVerticesDirty or a color change has marked it dirty.
    /// </summary>
    public delegate void UnityAction();

    public class UnityEvent
    {
        private readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            calls.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            calls.Remove(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Start()
        {
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>A dirty graphic is rebuilt once a frame through OnPopulateMesh; builtMesh keeps the result.</summary>
    public abstract class Graphic : UIBehaviour
    {
        protected static Texture2D s_WhiteTexture = new Texture2D();
        [SerializeField] private Color m_Color = Color.white;
        private bool dirty = true;

        public VertexHelper builtMesh { get; private set; }

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                m_Color = value;
                SetVerticesDirty();
            }
        }

        public virtual Texture mainTexture
        {
            get { return s_WhiteTexture; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public virtual void SetVerticesDirty()
        {
            dirty = true;
        }

        /// <summary>
        /// Does nothing here, while the engine's Graphic registers its material for a rebuild.
        /// </summary>
        public virtual void SetMaterialDirty()
        {
        }

        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
        }

        internal void Rebuild()
        {
            if (dirty)
            {
                dirty = false;
                VertexHelper vh = new VertexHelper();
                OnPopulateMesh(vh);
                builtMesh = vh;
            }
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        [field: SerializeField] public string text { get; set; } = "";
        [field: SerializeField] public Font font { get; set; }
        [field: SerializeField] public int fontSize { get; set; } = 14;
    }

    public class Image : MaskableGraphic
    {
        [field: SerializeField] public Sprite sprite { get; set; }
    }

    public class Button : UIBehaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public class VertexHelper
    {
        public readonly List<UIVertex> vertices = new List<UIVertex>();
        public readonly List<int> indices = new List<int>();

        public int currentVertCount
        {
            get { return vertices.Count; }
        }

        public void Clear()
        {
            vertices.Clear();
            indices.Clear();
        }

        public void AddVert(UIVertex v)
        {
            vertices.Add(v);
        }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            indices.Add(idx0);
            indices.Add(idx1);
            indices.Add(idx2);
        }
    }
}
