// Stand-in for the Unity engine: objects, the scene tree and behaviours, written from how the
// game's scripts use them. No physics and no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>Builds an independent copy of a prefab's tree, then wakes it.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject prefab = original as GameObject;
            // Only prefabs from Resources.Load can be copied in this stub; Unity's Instantiate
            // also clones scene objects and components.
            if (prefab == null || prefab.build == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject copy = Engine.Build(prefab.build, root =>
            {
                root.name = prefab.name + "(Clone)";
                root.transform.localPosition = position;
                root.transform.localRotation = rotation;
            });
            return copy as T;
        }

        /// <summary>Removes a GameObject and its subtree at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            GameObject gameObject = obj as GameObject;
            // Anything but a GameObject is ignored in this stub, unlike Unity, which also destroys
            // components.
            if (gameObject != null && !Engine.destroyQueue.Contains(gameObject))
            {
                Engine.destroyQueue.Add(gameObject);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly Func<GameObject> build;
        internal bool destroyed;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Created(this);
        }

        /// <summary>A prefab: kept as the function that builds its tree, outside the scene.</summary>
        internal GameObject(string name, Func<GameObject> build)
        {
            this.name = name;
            this.build = build;
            transform = new Transform { gameObject = this };
        }

        public Transform transform { get; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            bool before = activeInHierarchy;
            active = value;
            // Deactivating stops the coroutines but calls no OnDisable in this stub, unlike Unity.
            if (before && !activeInHierarchy)
            {
                Engine.StopInactiveCoroutines();
            }
            else if (!before && activeInHierarchy)
            {
                Engine.Enable(this);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                Engine.behaviours.Add(behaviour);
                if (Engine.building == 0 && activeInHierarchy)
                {
                    Engine.Wake(behaviour);
                }
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Calls the named method, public or private, on each behaviour that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = Engine.Method(behaviour.GetType(), methodName);
                // A message with no receiver is silently skipped in this stub; Unity's default
                // SendMessage logs an error.
                if (method != null)
                {
                    Engine.Call(behaviour, method, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }

        /// <summary>Finds by a path of names from a root ("a/b/c"), or the first object so named.</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] names = name.Split('/');
                Transform found = Engine.roots.Select(root => root.transform).FirstOrDefault(root => root.name == names[0]);
                foreach (string child in names.Skip(1))
                {
                    found = found?.children.FirstOrDefault(t => t.name == child);
                }
                return found?.gameObject;
            }
            // Inactive objects are found too in this stub, unlike Unity, whose Find returns only
            // active objects.
            return Engine.roots.SelectMany(root => root.transform.Tree()).FirstOrDefault(t => t.name == name)?.gameObject;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    /// <summary>Local values only: no world-space maths.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Vector3 eulerAngles
        {
            // Gives the local rotation's angles in this stub; Unity's eulerAngles is the world
            // rotation, which differs under a rotated parent.
            get { return localRotation.eulerAngles; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>Keeps the local values and appends the child last.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                else
                {
                    Engine.roots.Remove(gameObject);
                }
                // Unity's parent setter keeps the world position and changes the local values;
                // this stub keeps the local values instead.
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else
                {
                    Engine.roots.Add(gameObject);
                }
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>This transform and all below it, depth first.</summary>
        public IEnumerable<Transform> Tree()
        {
            return new[] { this }.Concat(children.ToList().SelectMany(child => child.Tree()));
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Runs the named IEnumerator method at once, up to its first yield.</summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = Engine.Method(GetType(), methodName);
            System.Collections.IEnumerator routine = (System.Collections.IEnumerator)method.Invoke(this, null);
            Engine.Step(new Engine.Routine { owner = this, name = methodName, body = routine });
        }

        /// <summary>Stops the coroutines of this behaviour that were started under that name.</summary>
        public void StopCoroutine(string methodName)
        {
            Engine.StopCoroutines(this, methodName);
        }
    }
}
