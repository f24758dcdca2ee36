// Stand-in for the Unity engine: objects, components, the transform hierarchy, behaviours and
// Instantiate, which clones a whole hierarchy as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string m_Name;
        internal bool destroyed;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (!(obj is null))
            {
                Player.destroyQueue.Add(obj);
            }
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // The rotation argument is ignored, unlike Unity, which gives the clone that rotation.
            return (T)Clone(original, position);
        }

        /// <summary>Finds a component of type T on an active object of the loaded scene.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Player.sceneObjects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    foreach (Component component in go.components)
                    {
                        if (component is T found)
                        {
                            return found;
                        }
                    }
                }
            }
            return null;
        }

        // Unity's equality: a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other is null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Clones the hierarchy of a GameObject or of a component's GameObject: new components get
        /// the public and [SerializeField] fields of the originals, with references into the
        /// original hierarchy pointing at the clone's objects; other fields keep their initializers.
        /// </summary>
        private static Object Clone(Object original, Vector3? position)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyHierarchy(source, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map);
                }
            }
            copy.transform.localPosition = position ?? source.transform.position;
            return map[original];
        }

        private static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            Type[] transformType = source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes;
            GameObject copy = new GameObject(parent is null ? source.name + "(Clone)" : source.name, transformType);
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (!(parent is null))
            {
                copy.transform.SetParent(parent, false);
            }
            for (int i = 1; i < source.components.Count; i++)
            {
                map[source.components[i]] = copy.AddComponent(source.components[i].GetType());
            }
            foreach (Transform child in source.transform.children)
            {
                CopyHierarchy(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        private static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField));
                    if (serialized && !field.IsInitOnly && !field.IsDefined(typeof(NonSerializedAttribute)) && IsSerializable(field.FieldType))
                    {
                        field.SetValue(to, CopyValue(field.GetValue(from), map));
                    }
                }
            }
        }

        private static bool IsSerializable(Type type)
        {
            if (type.IsArray)
            {
                return IsSerializable(type.GetElementType());
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsSerializable(type.GetGenericArguments()[0]);
            }
            // Custom types marked [Serializable] are left out unless they are UnityEngine value
            // types, so such fields keep their initializers on the clone, whereas Unity copies
            // them.
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type)
                || (type.IsValueType && type.Namespace == "UnityEngine");
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object unityObject)
            {
                return map.TryGetValue(unityObject, out Object mapped) ? mapped : unityObject;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map));
                }
                return copy;
            }
            return value;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool m_Active = true;

        public string tag { get; set; } = "Untagged";

        public GameObject(string name) : this(name, Type.EmptyTypes)
        {
        }

        /// <summary>
        /// For the start, which builds scenes: a RectTransform among the types makes a UI object.
        /// </summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Attach(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform());
            Player.sceneObjects.Add(this);
            foreach (Type type in components)
            {
                if (type != typeof(RectTransform))
                {
                    AddComponent(type);
                }
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return m_Active; }
        }

        public bool activeInHierarchy
        {
            get { return m_Active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            m_Active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            // Neither Awake nor OnEnable is sent, here or by the player loop, whereas Unity calls
            // Awake during AddComponent when the object is active.
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component);
            return component;
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>
        /// Only the getter is overridden, so setting a component's name stores it on the component,
        /// where this getter never reads it, while in Unity it renames the GameObject.
        /// </summary>
        public override string name
        {
            get { return gameObject.name; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Player.invokes.Add(new Player.Invocation(this, methodName, Time.time + time, -1f));
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Player.invokes.Add(new Player.Invocation(this, methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke()
        {
            Player.invokes.RemoveAll(invocation => ReferenceEquals(invocation.target, this));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Player.StartRoutine(this, routine);
            // This Coroutine is not tied to the routine, so a routine that yields it resumes on
            // the next frame, whereas in Unity it waits until the started coroutine ends.
            return new Coroutine();
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public sealed class Coroutine
    {
    }

    public class Transform : Component
    {
        [SerializeField] private Vector3 m_LocalPosition;
        [SerializeField] private Vector3 m_LocalScale = new Vector3(1, 1, 1);
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        /// <summary>World position: the parents' positions and scales applied; rotations are not.</summary>
        public Vector3 position
        {
            get { return parent is null ? m_LocalPosition : parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = parent is null ? value : parent.InverseTransformPoint(value); }
        }

        internal Vector3 lossyScale
        {
            get
            {
                if (parent is null)
                {
                    return m_LocalScale;
                }
                Vector3 p = parent.lossyScale;
                return new Vector3(p.x * m_LocalScale.x, p.y * m_LocalScale.y, p.z * m_LocalScale.z);
            }
        }

        internal Vector3 TransformPoint(Vector3 point)
        {
            Vector3 origin = position;
            Vector3 scale = lossyScale;
            return new Vector3(origin.x + point.x * scale.x, origin.y + point.y * scale.y, origin.z + point.z * scale.z);
        }

        private Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 origin = position;
            Vector3 scale = lossyScale;
            return new Vector3(Divide(point.x - origin.x, scale.x), Divide(point.y - origin.y, scale.y), Divide(point.z - origin.z, scale.z));
        }

        private static float Divide(float value, float by)
        {
            return by == 0 ? 0 : value / by;
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 worldPosition = position;
            Vector3 worldScale = lossyScale;
            if (!(parent is null))
            {
                parent.children.Remove(this);
            }
            parent = newParent;
            if (!(newParent is null))
            {
                newParent.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                Vector3 parentScale = newParent is null ? new Vector3(1, 1, 1) : newParent.lossyScale;
                m_LocalScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
        }

        /// <summary>A direct child by name, or null.</summary>
        public Transform Find(string name)
        {
            // The name is matched whole against each child's name, so "a/b" finds nothing unless a
            // child bears that exact name, whereas Unity's Find treats it as a path and descends.
            foreach (Transform child in children)
            {
                if (child.gameObject.name == name)
                {
                    return child;
                }
            }
            return null;
        }
    }

    /// <summary>UI objects: positions are in screen pixels from the screen's centre.</summary>
    public sealed class RectTransform : Transform
    {
        [SerializeField] private Vector2 m_SizeDelta;
        [SerializeField] private Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        public Vector2 sizeDelta
        {
            get { return m_SizeDelta; }
            set { m_SizeDelta = value; }
        }

        public Vector3 anchoredPosition3D
        {
            // Anchors are not modelled, so the value becomes the local position as it is, whereas
            // in Unity it is measured from the anchors' reference point.
            set { localPosition = value; }
        }

        public Vector2 pivot
        {
            get { return m_Pivot; }
        }

        public Rect rect
        {
            // Only width is filled, taken from sizeDelta.x, whereas in Unity that equals the width
            // only when the anchors coincide, as stretched anchors add to it.
            get { return new Rect { width = m_SizeDelta.x }; }
        }
    }
}
