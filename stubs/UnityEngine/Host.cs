// Stand-in for the Unity engine, not the engine itself: what the engine does between frames. The
// program that plays the scenes lists them here and steps the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> doomed = new List<GameObject>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static int? sceneToLoad;
        internal static int frame;

        /// <summary>Every Android call the scripts made: the class and method, and the arguments.</summary>
        public static List<(string call, object[] args)> AndroidCalls = new List<(string, object[])>();
        public static List<string> OpenedUrls = new List<string>();
        public static bool Quit;

        /// <summary>An empty engine with no scenes, as before the game starts.</summary>
        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            coroutines.Clear();
            scenes.Clear();
            sceneToLoad = null;
            AndroidCalls.Clear();
            OpenedUrls.Clear();
            Quit = false;
            Input.keysDown.Clear();
            PlayerPrefs.values.Clear();
            Time.timeScale = 1;
            Application.loadedLevel = 0;
            Application.platform = RuntimePlatform.LinuxPlayer;
        }

        /// <summary>Adds a scene in build order: its name and the code that builds its objects.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        /// <summary>An object outside the scene, for Instantiate to copy.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject prefab = new GameObject(name);
            objects.Remove(prefab);
            prefab.inScene = false;
            return prefab;
        }

        public static void PressKey(KeyCode key)
        {
            Input.keysDown.Add(key);
        }

        /// <summary>
        /// One frame of the given length: pending Starts, physics, Updates, coroutines, then the
        /// frame's destroys and scene load.
        /// </summary>
        public static void Step(float seconds)
        {
            frame++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            List<MonoBehaviour> pending;
            while ((pending = Scripts().Where(s => !s.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour script in pending)
                {
                    script.started = true;
                    Send(script, "Start", null);
                }
            }
            // Unity steps physics in fixed steps of Time.fixedDeltaTime, 0.02 s by default, and
            // resolves collisions; here each active Dynamic body takes one step of the frame's
            // deltaTime under gravity 9.81 and never collides.
            foreach (Rigidbody2D body in objects.Where(o => o.active).SelectMany(o => o.components).OfType<Rigidbody2D>()
                .Where(b => b.bodyType == RigidbodyType2D.Dynamic))
            {
                body.velocity = (Vector3)body.velocity + Vector3.down * 9.81f * Time.deltaTime;
                body.transform.position += (Vector3)body.velocity * Time.deltaTime;
            }
            foreach (MonoBehaviour script in Scripts().Where(s => s.started))
            {
                Send(script, "Update", null);
            }
            foreach (Coroutine coroutine in coroutines.Where(c => c.frame < frame).ToList())
            {
                coroutine.wait -= Time.deltaTime;
                if (coroutines.Contains(coroutine) && coroutine.wait <= 0 && !(coroutine.body.Current is WWW www && !www.isDone))
                {
                    Resume(coroutine);
                }
            }
            doomed.ForEach(Kill);
            doomed.Clear();
            if (sceneToLoad != null)
            {
                objects.Where(o => !Kept(o)).ToList().ForEach(Kill);
                Application.loadedLevel = sceneToLoad.Value;
                sceneToLoad = null;
                Debug.Log("Scene " + scenes[Application.loadedLevel].name);
                scenes[Application.loadedLevel].build();
            }
            Input.keysDown.Clear();
        }

        internal static void Load(int index)
        {
            sceneToLoad = index;
        }

        /// <summary>A scene that is not in the build is not loaded, as in Unity.</summary>
        internal static void Load(string name)
        {
            int index = scenes.FindIndex(scene => scene.name == name);
            if (index < 0)
            {
                Debug.Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            Load(index);
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>()
                .Where(s => s.enabled && s.awoken).ToList();
        }

        static bool Kept(GameObject obj)
        {
            return obj.kept || (obj.transform.parent != null && Kept(obj.transform.parent.gameObject));
        }

        /// <summary>
        /// Unlike Unity, no OnDisable or OnDestroy reaches the scripts of a destroyed object or its
        /// children.
        /// </summary>
        static void Kill(GameObject obj)
        {
            objects.Remove(obj);
            coroutines.RemoveAll(c => c.owner.gameObject == obj);
            obj.transform.children.ForEach(child => Kill(child.gameObject));
        }

        /// <summary>Awake once, then OnEnable, for a script on an active object in the scene.</summary>
        internal static void Wake(Component component)
        {
            if (component is MonoBehaviour script && script.gameObject.active && script.gameObject.inScene)
            {
                if (!script.awoken)
                {
                    script.awoken = true;
                    Send(script, "Awake", null);
                }
                Send(script, "OnEnable", null);
            }
        }

        internal static void Resume(Coroutine coroutine)
        {
            if (coroutine.body.MoveNext())
            {
                coroutine.wait = coroutine.body.Current is WaitForSeconds delay ? delay.seconds : 0;
            }
            else
            {
                coroutines.Remove(coroutine);
            }
        }

        internal static void Send(object target, string methodName, object value)
        {
            MethodInfo method = target.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null,
                    method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }
}
