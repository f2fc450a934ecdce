// Not one of Unity's classes: the stand-in's own player loop, for the start and the tests. It holds
// the scenes by build index, loads them, and runs one frame at a time as Unity does: Start, trigger
// contacts, Update, coroutines, LateUpdate, then destroys and scene loads at the end of the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Engine
{
    // Seconds in one frame
    public const float FrameTime = 1f / 60f;

    // Frames run since the start
    public static int frame;

    // Set by Application.Quit
    public static bool quit;

    // Methods that create each scene's objects, by build index
    private static Action[] scenes;

    internal static List<GameObject> objects = new List<GameObject>();
    internal static List<(Object obj, float time)> destroys = new List<(Object, float)>();
    private static List<Coroutine> coroutines = new List<Coroutine>();
    private static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
    private static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
    // While a scene is created, its objects wake only when it is complete
    private static bool loading;

    // Clears everything and loads scene 0
    public static void Start(params Action[] sceneCreators)
    {
        objects.ToList().ForEach(DestroyNow);
        destroys.Clear();
        coroutines.Clear();
        contacts.Clear();
        Input.held.Clear();
        Input.previous.Clear();
        Time.time = Time.realtimeSinceStartup = 0f;
        Time.timeScale = 1f;
        frame = 0;
        quit = false;
        SceneManager.pending = null;
        scenes = sceneCreators;
        Load(0);
    }

    // Creates a prefab: an object outside the running scene, for Instantiate to copy
    public static GameObject Prefab(string name)
    {
        return new GameObject(name) { isPrefab = true };
    }

    // Sets an inspector value, public or [SerializeField], as a scene file does
    public static void Set(object target, string field, object value)
    {
        SerializedFields(target.GetType()).First(f => f.Name == field).SetValue(target, value);
    }

    // Runs one frame with the given keys held
    public static void Step(params KeyCode[] keys)
    {
        Input.previous = Input.held;
        Input.held = new HashSet<KeyCode>(keys);
        frame++;
        Time.time += Time.deltaTime;
        Time.realtimeSinceStartup += FrameTime;

        foreach (var behaviour in Live<MonoBehaviour>().Where(b => !b.started))
        {
            behaviour.started = true;
            Send(behaviour, "Start");
        }
        Triggers();
        Live<MonoBehaviour>().FindAll(b => b.started).ForEach(b => Send(b, "Update"));
        coroutines.ToList().ForEach(Step);
        Live<MonoBehaviour>().FindAll(b => b.started).ForEach(b => Send(b, "LateUpdate"));

        var due = destroys.Where(d => d.time <= Time.time).ToList();
        destroys.RemoveAll(due.Contains);
        due.ForEach(d => DestroyNow(d.obj));
        if (SceneManager.pending is int index)
        {
            SceneManager.pending = null;
            Load(index);
        }
    }

    // Wakes the object's and its children's scripts that have not woken, if it is active
    internal static void Awaken(GameObject gameObject)
    {
        if (loading || !gameObject.activeInHierarchy) return;
        foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
        {
            behaviour.awoken = true;
            Send(behaviour, "Awake");
        }
        gameObject.transform.children.ToList().ForEach(child => Awaken(child.gameObject));
    }

    // Copies an object and its children, recording each copy
    internal static GameObject Copy(GameObject original, Dictionary<Object, Object> copies)
    {
        var copy = new GameObject(original.name) { activeSelf = original.activeSelf };
        copies[original] = copy;
        copies[original.transform] = copy.transform;
        foreach (var component in original.components.Skip(1))
        {
            copies[component] = copy.Add(component.GetType());
        }
        foreach (var child in original.transform.children)
        {
            Copy(child.gameObject, copies).transform.parent = copy.transform;
        }
        return copy;
    }

    // A copied inspector value: references into the original point at the copy
    internal static object Remap(object value, Dictionary<Object, Object> copies)
    {
        if (value is Object original && copies.TryGetValue(original, out var copy)) return copy;
        if (value is not Array array) return value;
        var clone = (Array)array.Clone();
        for (int i = 0; i < clone.Length; i++)
        {
            clone.SetValue(Remap(array.GetValue(i), copies), i);
        }
        return clone;
    }

    // Inspector fields: public or [SerializeField], in the type and its bases
    internal static IEnumerable<FieldInfo> SerializedFields(Type type)
    {
        var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (; type != null; type = type.BaseType)
        {
            foreach (var field in type.GetFields(flags).Where(f => f.IsPublic && !f.IsInitOnly || f.IsDefined(typeof(SerializeField))))
            {
                yield return field;
            }
        }
    }

    // Runs a coroutine on to its next yield; it stops with its object
    internal static void Resume(Coroutine coroutine)
    {
        coroutines.Remove(coroutine);
        if (!coroutine.owner.gameObject.activeInHierarchy || !coroutine.routine.MoveNext()) return;
        coroutine.frame = frame;
        coroutine.time = Time.time;
        coroutine.realtime = Time.realtimeSinceStartup;
        coroutines.Add(coroutine);
    }

    private static void Step(Coroutine coroutine)
    {
        bool ready = coroutine.routine.Current switch
        {
            WaitForSeconds wait => Time.time >= coroutine.time + wait.seconds,
            WaitForSecondsRealtime wait => Time.realtimeSinceStartup >= coroutine.realtime + wait.seconds,
            _ => frame > coroutine.frame
        };
        if (coroutine.owner == null || !coroutine.owner.gameObject.activeInHierarchy)
            coroutines.Remove(coroutine);
        else if (ready)
            Resume(coroutine);
    }

    // Calls OnTriggerEnter2D on both objects of each pair of colliders that begins to overlap,
    // where one of them has a Rigidbody2D
    private static void Triggers()
    {
        var colliders = Live<Collider2D>();
        var touching = new HashSet<(Collider2D, Collider2D)>();
        for (int i = 0; i < colliders.Count; i++)
        {
            for (int j = i + 1; j < colliders.Count; j++)
            {
                Collider2D a = colliders[i], b = colliders[j];
                if (a.gameObject != b.gameObject
                    && (a.GetComponent<Rigidbody2D>() != null || b.GetComponent<Rigidbody2D>() != null)
                    && a.Overlaps(b.transform.position, b.extents, b.isCircle))
                {
                    touching.Add((a, b));
                }
            }
        }
        foreach (var (a, b) in touching.Where(pair => !contacts.Contains(pair)).ToList())
        {
            a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, "OnTriggerEnter2D", b));
            b.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, "OnTriggerEnter2D", a));
        }
        contacts = touching;
    }

    // Enabled behaviours on active objects in the scene
    private static List<T> Live<T>() where T : Behaviour
    {
        return Object.FindObjectsOfType<T>().Where(b => b.enabled).ToList();
    }

    // Calls a script's message by name, its most derived declaration, whatever its visibility;
    // an exception is logged and the frame goes on, as in Unity
    private static void Send(MonoBehaviour target, string message, params object[] args)
    {
        var key = (target.GetType(), message);
        if (!messages.TryGetValue(key, out var method))
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (var type = key.Item1; method == null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                method = type.GetMethod(message, flags);
            }
            messages[key] = method;
        }
        try
        {
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    // Replaces the scene, keeping DontDestroyOnLoad objects
    private static void Load(int buildIndex)
    {
        objects.Where(o => o.transform.parent == null && !o.keep).ToList().ForEach(DestroyNow);
        SceneManager.active = buildIndex;
        loading = true;
        scenes[buildIndex]();
        loading = false;
        // Awaken goes on down to the children
        objects.Where(o => o.transform.parent == null).ToList().ForEach(Awaken);
    }

    private static void DestroyNow(Object obj)
    {
        if (obj is Component component)
        {
            component.destroyed = true;
            component.gameObject.components.Remove(component);
        }
        else if (obj is GameObject gameObject && !gameObject.destroyed)
        {
            gameObject.transform.children.ToList().ForEach(child => DestroyNow(child.gameObject));
            gameObject.components.ForEach(c => c.destroyed = true);
            gameObject.destroyed = true;
            gameObject.transform.parent?.children.Remove(gameObject.transform);
            objects.Remove(gameObject);
        }
    }
}
