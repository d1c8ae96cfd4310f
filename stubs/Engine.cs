// Stand-in for the Unity engine's player loop and scene loading, the host side of the UnityEngine
// stand-in: what the example host and the tests need beyond Unity's API (registering scenes by
// build index, loading one, running frames, making a prefab, reporting a contact, reading the
// saved values), and the frame the scripts run in.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Seconds of game time in one frame at time scale 1.
        public const float Step = 0.02f;

        // What builds each scene, by build index, as a scene file would.
        public static Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

        internal static List<GameObject> objects = new List<GameObject>();

        internal static List<Timed> timed = new List<Timed>();

        // Scaled game time, in seconds.
        internal static double now;

        internal static int level, pending = -1;

        internal static AsyncOperation async;

        static bool building;

        // A coroutine, or a method invoked again every rate seconds, due at a time.
        internal class Timed
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string method;
            public double at;
            public float rate;
        }

        public static IEnumerable<KeyValuePair<string, object>> Prefs
        {
            get { return PlayerPrefs.values; }
        }

        // The active objects of the running scene, kept ones included: what the screen shows.
        public static IEnumerable<GameObject> Shown()
        {
            return objects.Where(o => o.activeInHierarchy);
        }

        // Forgets every object, saved value and timer, as a fresh start of the game.
        public static void Reset()
        {
            foreach (GameObject o in objects.ToArray())
                Remove(o);
            timed.Clear();
            PlayerPrefs.values.Clear();
            now = 0;
            pending = -1;
            async = null;
            Time.timeScale = 1;
            AudioListener.volume = 1;
            Debug.last = null;
        }

        // An object that stays out of the scene until Instantiate clones it.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name) { prefab = true };
        }

        // The contact physics would report: OnTriggerEnter on each side with the other's collider.
        public static void Contact(GameObject a, GameObject b)
        {
            foreach ((GameObject self, GameObject other) in new[] { (a, b), (b, a) })
                foreach (MonoBehaviour behaviour in self.components.OfType<MonoBehaviour>().ToArray())
                    Call(behaviour, "OnTriggerEnter", other.collider);
        }

        public static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / Step); frame++)
                Frame();
        }

        // Destroys the scene's objects but the kept ones, builds scene index, then wakes it.
        public static void Load(int index)
        {
            pending = -1;
            async = null;
            foreach (GameObject o in objects.Where(o => !o.kept).ToArray())
                Remove(o);
            level = index;
            building = true;
            Scenes[index]();
            building = false;
            foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToArray())
                Wake(o);
            RemoveDead();
        }

        static void Frame()
        {
            Time.deltaTime = Step * Time.timeScale;
            now += Time.deltaTime;
            foreach (MonoBehaviour behaviour in Running())
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            foreach (MonoBehaviour behaviour in Running())
                if (behaviour.started)
                    Call(behaviour, "Update");
            foreach (Timed t in timed.ToArray())
            {
                if (t.owner.destroyed)
                    timed.Remove(t);
                else if (t.at > now)
                    continue;
                else if (t.routine == null)
                {
                    t.at += t.rate;
                    Call(t.owner, t.method);
                }
                else if (!Advance(t))
                    timed.Remove(t);
            }
            RemoveDead();
            if (pending < 0 && async != null)
            {
                if (async.progress >= 1)
                    pending = async.level;
                else
                    async.progress = Math.Min(1, async.progress + 0.25f);
            }
            if (pending >= 0)
                Load(pending);
        }

        static List<MonoBehaviour> Running()
        {
            return Shown().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && b.awake).ToList();
        }

        internal static bool Advance(Timed coroutine)
        {
            if (!coroutine.routine.MoveNext())
                return false;
            WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
            coroutine.at = now + (wait == null ? 0 : wait.seconds);
            return true;
        }

        // Awake, once, for each behaviour of an object that is active in the scene, and its children.
        internal static void Wake(GameObject o)
        {
            if (building || !o.activeInHierarchy)
                return;
            foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToArray())
                if (!behaviour.awake)
                {
                    behaviour.awake = true;
                    Call(behaviour, "Awake");
                }
            foreach (GameObject child in Children(o))
                Wake(child);
        }

        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.parent = parent;
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (Component component in original.components)
                copy.components.Add(component.Copy(copy));
            foreach (GameObject child in Children(original))
                Clone(child, copy.transform);
            return copy;
        }

        // An exception thrown by a script is logged and the frame goes on, as in the engine.
        internal static bool Call(MonoBehaviour behaviour, string methodName, params object[] args)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            return true;
        }

        static GameObject[] Children(GameObject o)
        {
            return objects.Where(child => child.transform.parent == o.transform).ToArray();
        }

        static void RemoveDead()
        {
            foreach (GameObject o in objects.Where(o => o.dieAt <= now).ToArray())
                Remove(o);
        }

        static void Remove(GameObject o)
        {
            o.destroyed = true;
            objects.Remove(o);
            foreach (Component component in o.components)
                component.destroyed = true;
            foreach (GameObject child in Children(o))
                Remove(child);
        }
    }
}
