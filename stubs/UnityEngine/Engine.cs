// Stand-in for the Unity engine's player loop, and the one class beside Unity's API that a host (the
// example, or a test) drives it through: scene builders, frames, input, resources, animation events
// and the PlayerPrefs file. Unity itself has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
  public static class Engine
  {
    // Seconds of game time in one frame at a time scale of 1.
    public const float FrameStep = 0.02f;

    private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
    private static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
    private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
    private static List<GameObject> objects = new List<GameObject>();
    private static List<Timer> timers = new List<Timer>();
    private static List<Routine> routines = new List<Routine>();
    private static readonly List<Object> doomed = new List<Object>();
    private static string sceneToLoad;
    private static int frameCount;
    internal static double now;
    internal static string sceneName;
    internal static bool quitting;

    // What OnGUI drew in the last frame, and every error a script threw.
    public static readonly List<Texture> Drawn = new List<Texture>();
    public static readonly List<Exception> Errors = new List<Exception>();

    public static string SceneName => sceneName;
    public static bool QuitRequested => quitting;

    // The loaded scene's top objects, in the order they were made.
    public static IEnumerable<GameObject> Roots => objects.Where(o => o.transform.parent == null);

    public static void AddScene(string name, Action build) => builders[name] = build;

    public static void AddResource(string path, Object asset) => resources[path] = asset;

    // Takes an object and its children out of the scene, so it serves as a prefab or asset.
    public static GameObject MakePrefab(GameObject prefab)
    {
      foreach (var o in Family(prefab))
        objects.Remove(o);
      return prefab;
    }

    // Starts afresh: no scene, no input, the first quality level rules, PlayerPrefs kept in the file.
    public static void Reset(string prefsFile, int seed)
    {
      objects = new List<GameObject>();
      timers = new List<Timer>();
      routines = new List<Routine>();
      doomed.Clear();
      builders.Clear();
      resources.Clear();
      Drawn.Clear();
      Errors.Clear();
      sceneName = sceneToLoad = null;
      quitting = false;
      now = 0;
      frameCount = 0;
      Time.timeScale = 1;
      Input.Clear();
      AudioListener.pause = false;
      QualitySettings.SetQualityLevel(QualitySettings.names.Length - 1, true);
      EventSystem.current = null;
      Random.generator = new System.Random(seed);
      PlayerPrefs.Open(prefsFile);
    }

    public static void LoadScene(string name)
    {
      sceneToLoad = name;
      EndFrame();
    }

    public static void PressKey(KeyCode key) => Input.down.Add(key);

    public static void SetAxes(float horizontal, float vertical)
    {
      Input.horizontal = horizontal;
      Input.vertical = vertical;
    }

    public static void SetMouse(Vector3 position, bool held)
    {
      Input.mousePosition = position;
      Input.mouseHeld = held;
    }

    // Sends the message to the animator's object the given seconds after each such trigger, as an
    // event at the end of an animation clip does.
    public static void OnTrigger(Animator animator, string trigger, float delay, string message)
    {
      animator.events.Add((trigger, delay, message));
    }

    public static IReadOnlyList<AudioClip> Played(AudioSource source) => source.played;

    public static void Run(float seconds)
    {
      for (var i = 0; i < Math.Round(seconds / FrameStep) && !quitting; i++)
        Frame();
    }

    public static void Frame()
    {
      frameCount++;
      Time.deltaTime = FrameStep * Time.timeScale;
      now += Time.deltaTime;

      // Start runs here for any script whose object is active, even if the script is disabled,
      // whereas Unity holds Start back until the script is enabled.
      foreach (var behaviour in Behaviours().Where(b => !b.started && b.gameObject.activeInHierarchy))
      {
        behaviour.started = true;
        Call(behaviour, "Start");
      }
      // FixedUpdate runs exactly once per frame while the time scale is above zero, whereas Unity
      // runs it once per elapsed fixed step, which can be zero or several times in one frame.
      if (Time.timeScale > 0)
        Each("FixedUpdate");
      // No LateUpdate, OnEnable or OnDisable message is ever sent by this stub, though Unity sends
      // them.
      Each("Update");
      foreach (var component in Live().SelectMany(o => o.components).ToList())
        component.Tick();

      foreach (var timer in timers.Where(t => t.due <= now + 1e-6).ToList())
      {
        if (timer.repeat < 0)
          timers.Remove(timer);
        else
          timer.due += timer.repeat;
        if (!timer.owner.gameObject.destroyed)
          timer.action();
      }
      foreach (var routine in routines.Where(r => r.frame < frameCount && r.wake <= now + 1e-6).ToList())
        Step(routine);

      Drawn.Clear();
      Each("OnGUI");
      Input.down.Clear();
      EndFrame();
    }

    internal static void Add(GameObject o) => objects.Add(o);

    internal static void LoadSceneAtFrameEnd(string name) => sceneToLoad = name;

    internal static IEnumerable<GameObject> Live() => objects.Where(o => o.activeInHierarchy).ToList();

    internal static void Destroy(Object target) => doomed.Add(target);

    internal static void Schedule(Component owner, Action action, float delay, float repeat)
    {
      timers.Add(new Timer { owner = owner, action = action, due = now + delay, repeat = repeat });
    }

    internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
    {
      var started = new Routine { owner = owner, steps = routine };
      routines.Add(started);
      Step(started);
    }

    // Calls a script's method by name, as Unity's messages do; a script's exception is logged.
    internal static void Call(Component target, string methodName)
    {
      var key = (target.GetType(), methodName);
      if (!methods.TryGetValue(key, out var method))
      {
        for (var type = target.GetType(); type != null && method == null; type = type.BaseType)
          method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        methods[key] = method;
      }
      try
      {
        if (method?.Invoke(target, null) is IEnumerator routine)
          StartCoroutine((MonoBehaviour)target, routine);
      }
      catch (TargetInvocationException e)
      {
        Errors.Add(e.InnerException);
        Console.Error.WriteLine(e.InnerException);
      }
    }

    internal static GameObject Clone(GameObject source, Transform parent)
    {
      var copies = new Dictionary<Object, Object>();
      var root = Copy(source, copies);
      root.name = source.name + "(Clone)";
      foreach (var component in copies.Values.OfType<Component>().ToList())
      {
        for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
        {
          foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
          {
            if (field.GetValue(component) is Object value && copies.TryGetValue(value, out var copy))
              field.SetValue(component, copy);
          }
        }
        component.Cloned();
        Call(component, "Awake");
      }
      root.transform.parent = parent;
      return root;
    }

    private static GameObject Copy(GameObject source, Dictionary<Object, Object> copies)
    {
      var copy = new GameObject(source.name) { tag = source.tag };
      copy.SetActive(source.activeSelf);
      copy.transform.localPosition = source.transform.localPosition;
      copy.transform.localRotation = source.transform.localRotation;
      copy.transform.localScale = source.transform.localScale;
      copies[source] = copy;
      copies[source.transform] = copy.transform;
      foreach (var component in source.components.Where(c => !(c is Transform)))
      {
        var clone = (Component)component.Copy();
        if (clone is MonoBehaviour behaviour)
          behaviour.started = false;
        copy.Attach(clone);
        copies[component] = clone;
      }
      foreach (var child in source.transform.children.ToList())
        Copy(child.gameObject, copies).transform.parent = copy.transform;
      return copy;
    }

    private static IEnumerable<GameObject> Family(GameObject o) => new[] { o }.Concat(o.transform.children.SelectMany(c => Family(c.gameObject)));

    private static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

    private static void Each(string methodName)
    {
      foreach (var behaviour in Behaviours().Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy && !b.gameObject.destroyed))
        Call(behaviour, methodName);
    }

    private static void Step(Routine routine)
    {
      // A coroutine ends here only when its object is destroyed or its steps run out, whereas
      // Unity also stops an object's coroutines when the object is deactivated.
      if (routine.owner.gameObject.destroyed || !routine.steps.MoveNext())
      {
        routines.Remove(routine);
        return;
      }
      routine.frame = frameCount;
      routine.wake = routine.steps.Current is WaitForSeconds wait ? now + wait.seconds : now;
    }

    private static void EndFrame()
    {
      // Destroyed objects and components, and every object of a scene being replaced, get no
      // OnDestroy message here, unlike Unity, which sends it.
      foreach (var target in doomed.ToList())
      {
        if (target is GameObject o)
        {
          o.transform.parent?.children.Remove(o.transform);
          foreach (var member in Family(o))
          {
            member.destroyed = true;
            objects.Remove(member);
          }
        }
        else if (target is Component c)
        {
          c.gameObject.components.Remove(c);
        }
      }
      doomed.Clear();

      if (sceneToLoad == null)
        return;
      var name = sceneToLoad;
      sceneToLoad = null;
      if (!builders.TryGetValue(name, out var build))
      {
        Console.Error.WriteLine($"Scene '{name}' couldn't be loaded: it has no builder.");
        return;
      }
      foreach (var o in objects)
        o.destroyed = true;
      objects = new List<GameObject>();
      timers = new List<Timer>();
      routines = new List<Routine>();
      EventSystem.current = null;
      sceneName = name;
      build();
    }

    internal static Object Resource(string path) => resources.TryGetValue(path, out var asset) ? asset : null;

    private class Timer
    {
      public Component owner;
      public Action action;
      public double due;
      public float repeat;
    }

    private class Routine
    {
      public MonoBehaviour owner;
      public IEnumerator steps;
      public int frame;
      public double wake;
    }
  }
}
