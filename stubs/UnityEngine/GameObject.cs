// Stand-in for Unity's GameObject: a named, tagged object in the scene holding components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    public string name;
    public string tag = "Untagged";
    public Transform transform;

    internal List<Component> components = new List<Component>();
    // A prefab and its children are not part of the running scene
    internal bool isPrefab;
    // Set by DontDestroyOnLoad
    internal bool keep;

    public bool activeSelf { get; internal set; } = true;

    public bool activeInHierarchy => activeSelf && (transform.parent == null ? !isPrefab : transform.parent.gameObject.activeInHierarchy);

    public GameObject(string name)
    {
        this.name = name;
        transform = (Transform)Add(typeof(Transform));
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component
    {
        var component = (T)Add(typeof(T));
        Engine.Awaken(this);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    // Activating an object wakes its components that have not woken yet
    public void SetActive(bool value)
    {
        activeSelf = value;
        Engine.Awaken(this);
    }

    // Adds a component without waking it
    internal Component Add(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}
