// Stand-in for the Unity engine's built-in components and assets (physics body, navigation agent,
// animator, audio, particles, renderers, sprites, textures, immediate GUI and gizmos), so that the
// game's scripts run here. Written from the scripts' calls.
using System.Collections.Generic;

namespace UnityEngine
{
  public class Rigidbody : Component
  {
    public Vector3 velocity { get; set; }

    /// <summary>
    /// Sets the position at once, while Unity's MovePosition moves the body on the next physics
    /// step.
    /// </summary>
    public void MovePosition(Vector3 position) => transform.position = position;
  }

  public class Animator : Component
  {
    internal Dictionary<string, object> parameters = new Dictionary<string, object>();
    internal List<(string trigger, float delay, string message)> events = new List<(string, float, string)>();

    public void SetFloat(string name, float value) => parameters[name] = value;

    public void SetBool(string name, bool value) => parameters[name] = value;

    public void SetTrigger(string name)
    {
      // The trigger stays true here, while Unity resets a trigger once a transition uses it.
      parameters[name] = true;
      foreach (var (trigger, delay, message) in events)
      {
        if (trigger == name)
          Engine.Schedule(this, () => gameObject.SendMessage(message), delay, -1);
      }
    }

    internal override void Cloned()
    {
      parameters = new Dictionary<string, object>(parameters);
      events = new List<(string, float, string)>(events);
    }
  }

  public class AudioClip : Object { }

  public static class AudioListener
  {
    public static bool pause { get; set; }
  }

  public class AudioSource : Component
  {
    internal readonly List<AudioClip> played = new List<AudioClip>();

    public bool isPlaying { get; private set; }
    public float pitch { get; set; } = 1;

    public void PlayOneShot(AudioClip clip) => played.Add(clip);

    public void Play() => isPlaying = true;

    public void Stop() => isPlaying = false;
  }

  public class ParticleSystem : Component
  {
    public bool isPlaying { get; private set; }

    public void Play() => isPlaying = true;
  }

  public class Material
  {
    public Color color { get; set; } = Color.white;
  }

  public class Renderer : Component
  {
    public Material material { get; private set; } = new Material();

    internal override void Cloned() => material = new Material { color = material.color };
  }

  public class Sprite : Object { }

  public class Texture : Object { }

  public class Texture2D : Texture
  {
    private readonly Color[] pixels;
    private readonly int width;

    public Texture2D(int width, int height)
    {
      this.width = width;
      pixels = new Color[width * height];
    }

    public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;

    public Color GetPixel(int x, int y) => pixels[y * width + x];

    /// <summary>
    /// Empty here, while Unity uploads the set pixels to the graphics card.
    /// </summary>
    public void Apply() { }
  }

  public class GUIStyleState
  {
    public Texture2D background { get; set; }
  }

  public class GUIStyle
  {
    public GUIStyleState normal { get; } = new GUIStyleState();
  }

  // Records what is drawn; the host reads it.
  public static class GUI
  {
    public static int depth { get; set; }

    public static void Label(Rect position, Texture image, GUIStyle style) => Engine.Drawn.Add(image);
  }

  // The event OnGUI runs for; the stand-in calls OnGUI once a frame, to repaint.
  public class Event
  {
    public static Event current { get; } = new Event();

    /// <summary>
    /// Always Repaint here, while Unity also passes layout and input events to OnGUI.
    /// </summary>
    public EventType type => EventType.Repaint;
  }

  public enum EventType { Repaint }

  public static class Gizmos
  {
    public static Color color { get; set; }

    public static void DrawSphere(Vector3 center, float radius) { }
  }
}

namespace UnityEngine.AI
{
  // Moves its object straight toward the destination at its speed each frame.
  public class NavMeshAgent : Component
  {
    private Vector3? destination;

    public float speed { get; set; } = 3.5f;
    public bool isStopped { get; set; }

    public bool SetDestination(Vector3 target)
    {
      destination = target;
      // Always true here, while Unity returns false when the path request fails.
      return true;
    }

    internal override void Tick()
    {
      if (isStopped || destination == null)
        return;
      var offset = destination.Value - transform.position;
      offset.y = 0;
      var step = speed * Time.deltaTime;
      if (offset.magnitude <= step)
      {
        transform.position += offset;
        return;
      }
      transform.position += offset.normalized * step;
      transform.rotation = Quaternion.LookRotation(offset);
    }
  }
}
