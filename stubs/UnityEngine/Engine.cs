// Stand-in for the Unity engine: the player loop, event system and asset database, driven by the host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The host's calls: frames, the clock, pointer input and a clean slate between runs.</summary>
    public static class Engine
    {
        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public double due, rate;
            public bool dead;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        internal static string pendingScene;
        static double clock;
        static bool mouseUpNext;

        /// <summary>One frame: scene load, Awake, Start, 2D contacts, Update, the clock and its invokes, destroys.</summary>
        public static void Frame(float deltaTime = 0.1f)
        {
            if (pendingScene != null)
            {
                var scene = pendingScene;
                pendingScene = null;
                foreach (var go in objects.Where(o => o.transform.parent == null)) Remove(go);
                objects.Clear();
                touching.Clear();
                SceneManager.Loaded(scene);
            }
            Input.mouseUp = mouseUpNext;
            mouseUpNext = false;
            foreach (var b in Behaviours().Where(b => !b.awoken).ToList())
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (var b in Behaviours().Where(b => b.awoken && !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
            Contacts();
            foreach (var b in Behaviours().Where(b => b.started).ToList())
            {
                if (b.gameObject.activeInHierarchy) Send(b, "Update");
            }
            clock += deltaTime;
            RunInvokes();
            // Destroyed objects get no OnDisable or OnDestroy here, while Unity sends both.
            foreach (var go in doomed)
            {
                Remove(go);
                go.transform.SetParent(null);
            }
            doomed.Clear();
            objects.RemoveAll(o => o.destroyed);
            Input.mouseUp = false;
        }

        /// <summary>Frames until that much clock time has passed.</summary>
        public static void Run(float seconds)
        {
            var end = clock + seconds;
            while (clock < end - 1e-6) Frame();
        }

        /// <summary>
        /// Down, up and click reach only handlers on this object, with no interactable check.
        /// Unity's event system picks the target by raycast and bubbles each event up to the
        /// nearest parent that handles it.
        /// </summary>
        public static void Click(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            PointerDown(go);
            PointerUp(go);
            foreach (var h in go.components.OfType<IPointerClickHandler>().ToList()) h.OnPointerClick(Pointer());
        }

        public static void PointerDown(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var h in go.components.OfType<IPointerDownHandler>().ToList()) h.OnPointerDown(Pointer());
        }

        public static void PointerUp(GameObject go)
        {
            mouseUpNext = true;
            if (!go.activeInHierarchy) return;
            foreach (var h in go.components.OfType<IPointerUpHandler>().ToList()) h.OnPointerUp(Pointer());
        }

        /// <summary>Touch 0 down at from (no touch for a mouse), begin-drag at from, drag at to, end-drag, touch up.</summary>
        public static void Drag(GameObject go, Vector2 from, Vector2 to, bool mouse = false)
        {
            if (!go.activeInHierarchy) return;
            if (!mouse) Input.touch = from;
            var data = new PointerEventData { position = from };
            foreach (var h in go.components.OfType<IBeginDragHandler>().ToList()) h.OnBeginDrag(data);
            data.position = to;
            foreach (var h in go.components.OfType<IDragHandler>().ToList()) h.OnDrag(data);
            foreach (var h in go.components.OfType<IEndDragHandler>().ToList()) h.OnEndDrag(data);
            Input.touch = null;
        }

        /// <summary>No objects, invokes, assets, touches or scene left, the clock at 0.</summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            touching.Clear();
            doomed.Clear();
            Resources.assets.Clear();
            SceneManager.Clear();
            pendingScene = null;
            clock = 0;
            mouseUpNext = Input.mouseUp = false;
            Input.touch = null;
            Input.acceleration = default;
        }

        static PointerEventData Pointer() => new PointerEventData();

        static IEnumerable<GameObject> Live() => objects.Where(o => !o.destroyed && o.activeInHierarchy);

        static List<MonoBehaviour> Behaviours() => Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// Only BoxCollider2D pairs are tested, by size around the transform positions with no
        /// offset or scale. No Rigidbody2D or isTrigger is needed, and OnTriggerStay2D and
        /// OnTriggerExit2D are never sent. In Unity a trigger message needs a Rigidbody2D and a
        /// collider marked as trigger.
        /// </summary>
        static void Contacts()
        {
            var colliders = Live().SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            var entering = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var a = colliders[i];
                    var b = colliders[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
                    now.Add((a, b));
                    if (!touching.Contains((a, b))) entering.Add((a, b));
                }
            touching = now;
            foreach (var (a, b) in entering)
            {
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter2D", b);
                foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter2D", a);
            }
        }

        static bool Overlap(BoxCollider2D a, BoxCollider2D b)
        {
            var pa = a.transform.position;
            var pb = b.transform.position;
            return Math.Abs(pa.x - pb.x) < (a.size.x + b.size.x) / 2 && Math.Abs(pa.y - pb.y) < (a.size.y + b.size.y) / 2;
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate) =>
            invokes.Add(new Invocation { target = target, method = method, due = clock + time, rate = rate });

        internal static void CancelInvokes(MonoBehaviour target, string method)
        {
            foreach (var i in invokes.Where(i => i.target == target && (method == null || i.method == method))) i.dead = true;
        }

        static void RunInvokes()
        {
            while (true)
            {
                var next = invokes.Where(i => !i.dead && i.due <= clock + 1e-6).OrderBy(i => i.due).FirstOrDefault();
                if (next == null) break;
                if (next.rate > 0) next.due += next.rate;
                else next.dead = true;
                Send(next.target, next.method);
            }
            invokes.RemoveAll(i => i.dead);
        }

        /// <summary>Calls a message method by name, private ones included, as Unity does.</summary>
        static void Send(MonoBehaviour target, string method, params object[] args)
        {
            var info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
            try
            {
                info?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static void Destroy(GameObject go) => doomed.Add(go);

        /// <summary>Takes an object and its children out of the scene: no more messages or invokes.</summary>
        static void Remove(GameObject go)
        {
            go.destroyed = true;
            foreach (var m in go.components.OfType<MonoBehaviour>()) CancelInvokes(m, null);
            foreach (var child in go.transform.children) Remove(child.gameObject);
        }

        internal static void MakeAsset(GameObject go)
        {
            objects.Remove(go);
            foreach (var child in go.transform.children) MakeAsset(child.gameObject);
        }

        /// <summary>A deep copy; fields that point into the copied tree point to the copy, events start empty.</summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                for (var type = pair.Key.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var value = field.GetValue(pair.Key);
                        if (value is UnityEventBase) value = Activator.CreateInstance(value.GetType());
                        else if (value is Object o && map.TryGetValue(o, out var mapped)) value = mapped;
                        field.SetValue(pair.Value, value);
                    }
            }
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = original.transform.localPosition;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (var component in original.components.Skip(1))
                map[component] = copy.Attach((Component)Activator.CreateInstance(component.GetType()));
            foreach (var child in original.transform.children)
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform);
            return copy;
        }
    }

    public static class Input
    {
        internal static Vector2? touch;
        internal static bool mouseUp;

        /// <summary>Set by the host for the shake levels.</summary>
        public static Vector3 acceleration { get; set; }

        /// <summary>Throws past the touches down, as Unity does.</summary>
        public static Touch GetTouch(int index) =>
            index == 0 && touch.HasValue ? new Touch { position = touch.Value } : throw new IndexOutOfRangeException("Index out of bounds.");

        /// <summary>
        /// Only button 0 can report up here, so other buttons always give false, while Unity
        /// reports them.
        /// </summary>
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>The host's asset (a prefab): outside every scene, it gets no messages and outlives scene loads.</summary>
        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
            if (asset is GameObject go) Engine.MakeAsset(go);
        }

        public static Object Load(string path) => Load<Object>(path);

        /// <summary>The host's asset under that path, else a file shipped under Resources/ next to the build, as an AudioClip.</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (assets.TryGetValue(path, out var asset)) return asset as T;
            var dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            return file == null ? null : new AudioClip { name = Path.GetFileNameWithoutExtension(file) } as T;
        }
    }
}
