// Stand-in for the Unity engine's objects and components, not the engine itself: the hierarchy,
// active states, components, Find, Instantiate, SendMessage, Invoke and coroutines as the scripts
// and the host use them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Copies the object with its components and children as a root object of the loaded scene.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = original.Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.roots.Add(copy);
            Engine.AwakeActive(copy);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.roots.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (!Engine.InScene(this)) return;
            Engine.Say(name + (value ? " shown" : " hidden"));
            Engine.AwakeActive(this);
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity sends Awake at once when a script is added to an active object in the scene;
            // here Awake waits for a load, SetActive or Instantiate.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName, object value)
        {
            bool found = false;
            // Scripts on inactive objects get the message too, unlike Unity, which sends none to
            // inactive objects.
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) found |= Engine.Call(script, methodName, value);
            if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// A name is matched whole, so a path with slashes finds nothing here, where Unity walks it
        /// as a path.
        /// </summary>
        public static GameObject Find(string name) => Active().FirstOrDefault(o => o.name == name);

        /// <summary>
        /// A tag that is not defined gives null here; Unity throws for it.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Active().FirstOrDefault(o => o.tag == tag);

        static IEnumerable<GameObject> Active() => Engine.roots.ToList().SelectMany(Engine.Tree).Where(o => o.activeInHierarchy);

        internal GameObject Copy()
        {
            // Fields are copied shallowly, so a script's reference to an object in the original's
            // hierarchy still points at the original, where Unity repoints it to the copy.
            var copy = (GameObject)MemberwiseClone();
            copy.components = components.Select(c => c.Copy(copy)).ToList();
            copy.transform = copy.GetComponent<Transform>();
            foreach (var child in transform.children) child.gameObject.Copy().transform.parent = copy.transform;
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual Component Copy(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        public Quaternion rotation;
        internal List<Transform> children = new();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                if (parentTransform == null) Engine.roots.Remove(gameObject);
                else parentTransform.children.Remove(this);
                parentTransform = value;
                if (value == null) Engine.roots.Add(gameObject);
                else value.children.Add(this);
            }
        }

        public void Rotate(Vector3 eulers) => rotation.eulerAngles = rotation.eulerAngles + eulers;

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal override Component Copy(GameObject owner)
        {
            var copy = (Transform)base.Copy(owner);
            copy.children = new List<Transform>();
            copy.parentTransform = null;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);

        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);

        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

        public static void print(object message) => Debug.Log(message);

        internal override Component Copy(GameObject owner)
        {
            var copy = (MonoBehaviour)base.Copy(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Collider : Component
    {
    }

    [System.Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePosition = 14,
        FreezeRotation = 112
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class Texture : Object
    {
    }

    public class Material
    {
        public Color color = Color.white;
        public Texture mainTexture;

        internal Material Copy() => (Material)MemberwiseClone();
    }

    public class MeshRenderer : Component
    {
        public Material material = new Material();

        internal override Component Copy(GameObject owner)
        {
            var copy = (MeshRenderer)base.Copy(owner);
            copy.material = material.Copy();
            return copy;
        }
    }
}
