// Stand-in for the Unity engine's object model (objects, game objects, components, transforms and
// behaviours), so that the game's scripts run here. Written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public class Object
  {
    private string objectName;

    public virtual string name
    {
      get => objectName;
      set => objectName = value;
    }

    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
    {
      var source = original as GameObject ?? ((Component)(Object)original).gameObject;
      var copy = Engine.Clone(source, parent);
      copy.transform.position = position;
      copy.transform.rotation = rotation;
      return original is Component component ? (T)(Object)copy.GetComponent(component.GetType()) : (T)(Object)copy;
    }

    // Destroyed at the end of the frame.
    public static void Destroy(Object obj) => Engine.Destroy(obj);

    /// <summary>
    /// Only components are searched, so asking for GameObject gives an empty array, whereas Unity
    /// returns the active game objects.
    /// </summary>
    public static T[] FindObjectsOfType<T>() where T : Object => Engine.Live().SelectMany(o => o.components).OfType<T>().ToArray();

    public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

    internal Object Copy() => (Object)MemberwiseClone();

    public override string ToString() => name;
  }

  public sealed class GameObject : Object
  {
    internal readonly List<Component> components = new List<Component>();
    internal bool destroyed;
    private bool active = true;

    public GameObject(string name)
    {
      this.name = name;
      tag = "Untagged";
      transform = new Transform();
      Attach(transform);
      Engine.Add(this);
    }

    public string tag { get; set; }
    public Transform transform { get; }
    public bool activeSelf => active;
    public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    /// <summary>
    /// Only the flag changes: no OnEnable or OnDisable is sent, unlike Unity.
    /// </summary>
    public void SetActive(bool value) => active = value;

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type)
    {
      foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
      {
        if (GetComponent(required.type) == null)
          AddComponent(required.type);
      }
      var component = (Component)Activator.CreateInstance(type);
      Attach(component);
      // Awake runs at once even when the object is inactive, whereas Unity waits until the object
      // is activated; OnEnable is not sent.
      Engine.Call(component, "Awake");
      return component;
    }

    internal void Attach(Component component)
    {
      component.gameObject = this;
      components.Add(component);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T[] GetComponents<T>() => components.OfType<T>().ToArray();

    public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

    public T GetComponentInChildren<T>()
    {
      if (!activeInHierarchy)
        return default;
      var own = GetComponent<T>();
      return own != null ? own : transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
    }

    // Calls the named method on every script of this object that has one.
    public void SendMessage(string methodName)
    {
      // An object with no such method gets no error here, whereas Unity's default SendMessage logs
      // one when nothing receives it.
      foreach (var component in components.ToList())
        Engine.Call(component, methodName);
    }

    /// <summary>
    /// The name is compared whole, so a path with slashes finds nothing, unlike Unity's Find.
    /// </summary>
    public static GameObject Find(string name) => Engine.Live().FirstOrDefault(o => o.name == name);

    public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(o => o.tag == tag).ToArray();
  }

  public class Component : Object
  {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public override string name
    {
      get => gameObject.name;
      set => gameObject.name = value;
    }

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    // The engine's own work for this component each frame.
    internal virtual void Tick() { }

    // Called on a copy made by Instantiate, to give it state of its own.
    internal virtual void Cloned() { }
  }

  public class MonoBehaviour : Component
  {
    internal bool started;

    public bool enabled { get; set; } = true;

    public void Invoke(string methodName, float time) => Engine.Schedule(this, () => Engine.Call(this, methodName), time, -1);

    public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, () => Engine.Call(this, methodName), time, repeatRate);

    public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

    public static void print(object message) => Console.WriteLine(message);
  }

  public class Transform : Component, IEnumerable
  {
    private Transform parentTransform;
    internal readonly List<Transform> children = new List<Transform>();

    internal Transform()
    {
      localRotation = Quaternion.identity;
      localScale = Vector3.one;
    }

    public Vector3 localPosition { get; set; }
    public Quaternion localRotation { get; set; }
    public Vector3 localScale { get; set; }
    public int childCount => children.Count;

    // Keeps the world position and rotation, as Unity does.
    public Transform parent
    {
      get => parentTransform;
      set
      {
        var worldPosition = position;
        var worldRotation = rotation;
        parentTransform?.children.Remove(this);
        parentTransform = value;
        value?.children.Add(this);
        position = worldPosition;
        rotation = worldRotation;
      }
    }

    public Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

    public Vector3 position
    {
      get => parent == null ? localPosition : parent.TransformPoint(localPosition);
      set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
    }

    public Quaternion rotation
    {
      get => parent == null ? localRotation : parent.rotation * localRotation;
      set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
    }

    public Vector3 eulerAngles => rotation.eulerAngles;

    public Vector3 TransformPoint(Vector3 point) => position + rotation * Vector3.Scale(lossyScale, point);

    public Vector3 InverseTransformPoint(Vector3 point)
    {
      var scale = lossyScale;
      var local = Quaternion.Inverse(rotation) * (point - position);
      return new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
    }

    public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);

    public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

    public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

    public Transform GetChild(int index) => children[index];

    public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
  }

  [AttributeUsage(AttributeTargets.Field)]
  public sealed class SerializeField : Attribute { }

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  public sealed class RequireComponent : Attribute
  {
    internal readonly Type type;

    public RequireComponent(Type type) => this.type = type;
  }
}
