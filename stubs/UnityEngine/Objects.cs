// Stand-in for the Unity engine: objects, components and behaviours, kept plain.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.SetActive(original.activeSelf);
            clone.transform.localScale = original.transform.localScale;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            // Fields are copied shallowly, so references keep pointing at the original's objects,
            // while Unity remaps references inside the cloned hierarchy.
            foreach (var c in original.components.Where(c => !(c is Transform)))
                clone.components.Add(c.CloneFor(clone));
            return clone;
        }

        // Takes a game object out of the scene.
        public static void Destroy(Object obj)
        {
            // Only game objects are handled, and at once; Unity also destroys components, at the
            // end of the frame.
            if (obj is GameObject go)
            {
                go.inScene = false;
                Engine.objects.Remove(go);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        internal bool started;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Fields copied; the copy belongs to the clone.
        internal Component CloneFor(GameObject clone)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = clone;
            c.started = false;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Transform parent;

        // Rotation is not modelled, so local and world axes are the same; scale does not count.
        public void Translate(Vector3 translation) => position = position + translation;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        // A new object joins the loaded scene.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => inScene && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable runs here, unlike Unity; Start waits for the first Frame.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // The active object of that name in the scene, or null.
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }
}
