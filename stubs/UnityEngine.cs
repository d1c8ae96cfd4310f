// Stand-in for the Unity engine's scene objects (UnityEngine), a host program that is not rebuilt
// here: only the members the game's scripts call, with the engine behaviour they rely on.
// Engine.cs runs the frames and the scene loads. Nothing is drawn and there is no physics.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // True only when the object is there and not destroyed, as `if (instance)` expects.
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public override string ToString()
        {
            return name;
        }

        // Clones the object with its children and components, named "<name>(Clone)", and wakes it.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject clone = Engine.Clone((GameObject)original, null);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Wake(clone);
            return clone;
        }

        // Destroys at the end of the frame, or after t seconds of scaled time; a later call never
        // puts off an earlier one.
        public static void Destroy(GameObject obj, float t = 0)
        {
            obj.dieAt = System.Math.Min(obj.dieAt, Engine.now + t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject kept = target as GameObject ?? ((Component)target).gameObject;
            kept.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";

        public Transform transform;

        internal List<Component> components = new List<Component>();

        internal bool prefab, kept;

        internal double dieAt = double.MaxValue;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf { get; internal set; } = true;

        // An object is active when it and all its parents are; a prefab never is.
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null ? !prefab : transform.parent.gameObject.activeInHierarchy); }
        }

        public Collider collider
        {
            get { return GetComponent<Collider>(); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Wake(this);
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Wake(this);
            return component;
        }

        // Calls the method of that name, whatever its visibility, on each behaviour of the object.
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
                received |= Engine.Call(behaviour, methodName);
            if (!received)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            return Engine.Shown().FirstOrDefault(o => o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindGameObjectsWithTag(tag).FirstOrDefault();
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Shown().Where(o => o.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public Collider collider
        {
            get { return gameObject.collider; }
        }

        public GUITexture guiTexture
        {
            get { return GetComponent<GUITexture>(); }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public void SendMessage(string methodName)
        {
            gameObject.SendMessage(methodName);
        }

        // The copy Instantiate puts on the clone: the same fields, not yet awake or started.
        internal Component Copy(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour behaviour)
                behaviour.awake = behaviour.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        // Runs to the first yield now, then on in later frames, as the engine does.
        public void StartCoroutine(IEnumerator routine)
        {
            Begin(new Engine.Timed { owner = this, routine = routine });
        }

        // Started by name, a coroutine can be stopped by that name.
        public void StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = (IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, new[] { value });
            Begin(new Engine.Timed { owner = this, routine = routine, method = methodName });
        }

        static void Begin(Engine.Timed coroutine)
        {
            if (Engine.Advance(coroutine))
                Engine.timed.Add(coroutine);
        }

        // The engine stops by name only coroutines started by name.
        public void StopCoroutine(string methodName)
        {
            Engine.timed.RemoveAll(t => t.owner == this && t.routine != null && t.method == methodName);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.timed.Add(new Engine.Timed { owner = this, method = methodName, at = Engine.now + time, rate = repeatRate });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.timed.RemoveAll(t => t.owner == this && t.method == methodName);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Quaternion rotation;

        public Transform parent;

        // Turns to face the point, keeping the world's up as up.
        public void LookAt(Vector3 worldPosition)
        {
            double x = worldPosition.x - position.x, y = worldPosition.y - position.y, z = worldPosition.z - position.z;
            double yaw = System.Math.Atan2(x, z) / 2, pitch = -System.Math.Atan2(y, System.Math.Sqrt(x * x + z * z)) / 2;
            double cy = System.Math.Cos(yaw), sy = System.Math.Sin(yaw), cp = System.Math.Cos(pitch), sp = System.Math.Sin(pitch);
            rotation = new Quaternion((float)(cy * sp), (float)(sy * cp), (float)(-sy * sp), (float)(cy * cp));
        }
    }
}
