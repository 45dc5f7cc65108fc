// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: only the types and members
// that the game's scripts, the example and the tests call, written for this project. The game is 2D:
// rotation is about z alone, and a parent moves its children but does not turn them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Takes the object and its children out of play.</summary>
        public static void Destroy(GameObject obj)
        {
            obj.transform.parent = null;
            Engine.TakeOut(obj);
        }

        /// <summary>Copies the object with its children and their components into play.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = original.Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Adds the component and those that its RequireComponent attributes name; a Transform
        /// (a RectTransform) replaces the object's own, on a new object.</summary>
        public T AddComponent<T>() where T : Component, new() => (T)Add(typeof(T));

        Component Add(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform t)
            {
                components.Remove(transform);
                transform = t;
            }
            components.Add(component);
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(require.type.IsInstanceOfType)) Add(require.type);
            }
            return component;
        }

        /// <summary>Calls the method of that name on each script of the object, as Unity sends a message.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) Engine.Call(script, methodName, value);
        }

        internal GameObject Copy()
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.components.Clear();
            foreach (Component component in components) copy.components.Add(component.CopyTo(copy));
            copy.transform = copy.GetComponent<Transform>();
            foreach (Transform child in transform.children.ToList()) child.gameObject.Copy().transform.parent = copy.transform;
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        /// <summary>Setting it keeps the local position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Quaternion rotation { get => localRotation; set => localRotation = value; }

        public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);

        /// <summary>Turns the x axis toward the target.</summary>
        public void LookAt(Vector3 target)
        {
            rotation = Quaternion.Euler(0, 0, (float)(Math.Atan2(target.y - position.y, target.x - position.x) * 180 / Math.PI));
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = Quaternion.Euler(0, 0, localRotation.eulerAngles.z + eulers.z);
        }

        internal override Component CopyTo(GameObject owner)
        {
            Transform copy = (Transform)base.CopyTo(owner);
            copy.children = new List<Transform>();
            copy.parentTransform = null;
            return copy;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Rigidbody : Component
    {
        public Vector3 angularVelocity;
    }

    public class Collider2D : Behaviour { }

    public class PolygonCollider2D : Collider2D { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) { bools[name] = value; }

        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class Sprite : Object { }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }

    /// <summary>Kept in memory for the process; 0 for a key never set.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static float value => (float)random.NextDouble();

        public static float Range(float min, float max) => min + value * (max - min);
    }

    /// <summary>Unity logs to its console, not to the screen: here the log goes to the trace listeners.</summary>
    public static class Debug
    {
        public static void Log(object message) { System.Diagnostics.Trace.WriteLine(message); }

        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public class HideInInspector : Attribute { }

    public class RequireComponent : Attribute
    {
        public readonly Type type;

        public RequireComponent(Type type) { this.type = type; }
    }
}
