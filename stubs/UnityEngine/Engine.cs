// Stand-in for the Unity engine's player loop. The host (the example, the tests) builds each scene in
// code through build_scene, keeps prefabs made with Prefab, and calls Frame once per frame: Start once
// before a behaviour's first Update, Update on every active behaviour, physics and triggers, then the
// destroyed objects go and a requested scene loads. As in Unity, a script's exception is printed to
// standard error and the frame goes on; exceptions counts them.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static Action<string> build_scene;
        public static string scene;
        public static int exceptions;
        internal static string pending_scene;

        static readonly List<GameObject> live_objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> receivers = new List<MonoBehaviour>();
        static readonly List<Collider2D> colliders = new List<Collider2D>();
        static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
        static readonly List<GameObject> to_destroy = new List<GameObject>();
        static readonly HashSet<(MonoBehaviour, Collider2D)> touching = new HashSet<(MonoBehaviour, Collider2D)>();
        static readonly Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();

        public static IReadOnlyList<GameObject> objects => live_objects;

        // An object kept as an asset: it does not run and Find does not see it.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        // Everything goes, the kept objects too: a fresh start for the host.
        public static void Reset()
        {
            foreach (var game_object in live_objects) game_object.destroyed = true;
            live_objects.Clear();
            behaviours.Clear();
            receivers.Clear();
            colliders.Clear();
            bodies.Clear();
            to_destroy.Clear();
            touching.Clear();
            pending_scene = null;
            scene = null;
            exceptions = 0;
            Input.hold(new KeyCode[0]);
            AudioSource.played.Clear();
            SceneManager.reset();
        }

        // Every object that DontDestroyOnLoad does not keep goes, and the host builds the scene.
        public static void LoadScene(string name)
        {
            pending_scene = null;
            foreach (var game_object in live_objects)
            {
                if (!game_object.persistent) to_destroy.Add(game_object);
            }
            sweep();
            scene = name;
            build_scene?.Invoke(name);
            SceneManager.loaded(name);
            sweep();
        }

        public static void Frame(params KeyCode[] held)
        {
            Input.hold(held);
            int count = behaviours.Count;
            for (int i = 0; i < count; i++)
            {
                var behaviour = behaviours[i];
                if (behaviour.started || !behaviour.gameObject.active) continue;
                behaviour.started = true;
                if (behaviour.start_fn != null) run(behaviour.start_fn);
            }
            count = behaviours.Count;
            for (int i = 0; i < count; i++)
            {
                var behaviour = behaviours[i];
                if (behaviour.started && behaviour.update_fn != null && behaviour.gameObject.active) run(behaviour.update_fn);
            }
            foreach (var body in bodies)
            {
                // Each active body moves by velocity / 60 once per frame, after every Update,
                // unlike Unity, which steps physics on its own fixed time step in FixedUpdate.
                if (body.gameObject.active) body.position = new Vector2(body.position.x + body.velocity.x / 60f, body.position.y + body.velocity.y / 60f);
            }
            triggers();
            sweep();
            if (pending_scene != null) LoadScene(pending_scene);
        }

        // Only the objects with an OnTriggerEnter2D are checked against the rest.
        static void triggers()
        {
            for (int i = 0; i < receivers.Count; i++)
            {
                var receiver = receivers[i];
                var owner = receiver.gameObject;
                var own = owner.GetComponent<Collider2D>();
                if (!owner.active || own is null) continue;
                Vector3 at = owner.transform.position;
                foreach (var other in colliders)
                {
                    if (ReferenceEquals(other.gameObject, owner)) continue;
                    Vector3 to = other.gameObject.transform.position;
                    // Every collider here is a circle of its radius around the object's position,
                    // and no Rigidbody2D is needed for a trigger, unlike Unity, which uses each
                    // collider's shape and needs a Rigidbody2D on one of the pair.
                    float dx = to.x - at.x, dy = to.y - at.y, reach = own.radius + other.radius;
                    var pair = (receiver, other);
                    if (other.gameObject.active && dx * dx + dy * dy <= reach * reach)
                    {
                        if (touching.Add(pair)) run(() => receiver.trigger_fn(other));
                    }
                    else
                    {
                        touching.Remove(pair);
                    }
                }
            }
        }

        internal static void add(GameObject game_object)
        {
            live_objects.Add(game_object);
        }

        // A component on a live object joins the loop; a behaviour's Awake runs at once.
        internal static void register(Component component)
        {
            if (component is Collider2D collider) colliders.Add(collider);
            if (component is Rigidbody2D body) bodies.Add(body);
            if (component is not MonoBehaviour behaviour) return;
            var found = message_methods(behaviour.GetType());
            behaviour.start_fn = (Action)found[1]?.CreateDelegate(typeof(Action), behaviour);
            behaviour.update_fn = (Action)found[2]?.CreateDelegate(typeof(Action), behaviour);
            behaviour.trigger_fn = (Action<Collider2D>)found[3]?.CreateDelegate(typeof(Action<Collider2D>), behaviour);
            behaviours.Add(behaviour);
            if (behaviour.trigger_fn != null) receivers.Add(behaviour);
            // Awake runs as soon as the behaviour joins, even when its object is inactive, unlike
            // Unity, which waits until the object is first active.
            if (found[0] != null) run((Action)found[0].CreateDelegate(typeof(Action), behaviour));
        }

        static MethodInfo[] message_methods(Type type)
        {
            if (messages.TryGetValue(type, out var found)) return found;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            found = new[]
            {
                type.GetMethod("Awake", flags, Type.EmptyTypes),
                type.GetMethod("Start", flags, Type.EmptyTypes),
                type.GetMethod("Update", flags, Type.EmptyTypes),
                type.GetMethod("OnTriggerEnter2D", flags, new[] { typeof(Collider2D) }),
            };
            messages[type] = found;
            return found;
        }

        internal static void destroy(GameObject game_object)
        {
            if (game_object.live) to_destroy.Add(game_object);
        }

        internal static GameObject find(string name)
        {
            foreach (var game_object in live_objects)
            {
                if (game_object.active && game_object.name == name) return game_object;
            }
            return null;
        }

        static void sweep()
        {
            if (to_destroy.Count == 0) return;
            foreach (var game_object in to_destroy) game_object.destroyed = true;
            to_destroy.Clear();
            live_objects.RemoveAll(game_object => game_object.destroyed);
            behaviours.RemoveAll(behaviour => behaviour.gameObject.destroyed);
            receivers.RemoveAll(behaviour => behaviour.gameObject.destroyed);
            colliders.RemoveAll(collider => collider.gameObject.destroyed);
            bodies.RemoveAll(body => body.gameObject.destroyed);
            touching.RemoveWhere(pair => pair.Item1.gameObject.destroyed || pair.Item2.gameObject.destroyed);
        }

        internal static void run(Action script)
        {
            try
            {
                script();
            }
            catch (Exception e)
            {
                exceptions++;
                Console.Error.WriteLine(e);
            }
        }
    }
}
