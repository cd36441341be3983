// Stand-in for the Unity engine's services (time, saved preferences, scenes, input, screen, camera,
// physics, quality levels and resources), so that the game's scripts run here. Written from the
// scripts' calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
  public static class Time
  {
    public static float timeScale { get; set; } = 1;
    public static float deltaTime { get; internal set; }
    public static float time => (float)Engine.now;
  }

  // Kept in a plain text file, one "key=value" a line; a string value stands in double quotes.
  public static class PlayerPrefs
  {
    private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
    private static string file;

    internal static void Open(string path)
    {
      file = path;
      values.Clear();
      if (path == null || !File.Exists(path))
        return;
      foreach (var line in File.ReadAllLines(path).Where(l => l.Contains('=')))
        values[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
    }

    public static int GetInt(string key)
    {
      return values.TryGetValue(key, out var value) && int.TryParse(value, out var number) ? number : 0;
    }

    public static string GetString(string key)
    {
      return values.TryGetValue(key, out var value) && value.Length > 1 && value.StartsWith("\"") && value.EndsWith("\"") ? value.Substring(1, value.Length - 2) : "";
    }

    public static void SetInt(string key, int value) => Save(key, value.ToString());

    public static void SetString(string key, string value) => Save(key, "\"" + value + "\"");

    private static void Save(string key, string value)
    {
      values[key] = value;
      // Writes the file on every set, while Unity keeps changes in memory until PlayerPrefs.Save
      // or quit.
      if (file != null)
        File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
    }
  }

  public static class Application
  {
    public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

    public static void Quit() => Engine.quitting = true;
  }

  public enum KeyCode
  {
    Return,
    Escape,
    F1,
    JoystickButton0,
    JoystickButton1
  }

  public enum TouchPhase
  {
    Began,
    Moved
  }

  public struct Touch
  {
    public TouchPhase phase;
    public Vector2 position;
  }

  public static class Input
  {
    internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
    internal static float horizontal;
    internal static float vertical;
    internal static bool mouseHeld;

    public static Vector3 mousePosition { get; internal set; }

    // No touch screen here.
    public static Touch[] touches => new Touch[0];
    public static int touchCount => touches.Length;

    public static bool GetKeyDown(KeyCode key) => down.Contains(key);

    /// <summary>
    /// Only button 0 can read as held here, while Unity also reports the right and middle buttons.
    /// </summary>
    public static bool GetMouseButton(int button) => button == 0 && mouseHeld;

    public static float GetAxisRaw(string axisName)
    {
      switch (axisName)
      {
        case "Horizontal":
          return horizontal;
        case "Vertical":
          return vertical;
        default:
          throw new ArgumentException($"Input Axis {axisName} is not setup.");
      }
    }

    internal static void Clear()
    {
      down.Clear();
      horizontal = vertical = 0;
      mouseHeld = false;
      mousePosition = Vector3.zero;
    }
  }

  public static class Screen
  {
    /// <summary>
    /// Fixed at 1920 by 1080 here, whatever the display.
    /// </summary>
    public static int width => 1920;
    public static int height => 1080;
  }

  public static class Cursor
  {
    public static bool visible { get; set; } = true;
  }

  // A plain projection: the camera looks straight down on the ground (the x-z plane), and
  // orthographicSize world units fill half the screen's height.
  public class Camera : MonoBehaviour
  {
    public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f);
    public float orthographicSize = 5;

    public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

    private float PixelsPerUnit => Screen.height / 2f / orthographicSize;

    public Vector3 WorldToScreenPoint(Vector3 position)
    {
      var eye = transform.position;
      return new Vector3((position.x - eye.x) * PixelsPerUnit + Screen.width / 2f, (position.z - eye.z) * PixelsPerUnit + Screen.height / 2f, eye.y - position.y);
    }

    public Ray ScreenPointToRay(Vector3 position)
    {
      var eye = transform.position;
      return new Ray(new Vector3(eye.x + (position.x - Screen.width / 2f) / PixelsPerUnit, eye.y, eye.z + (position.y - Screen.height / 2f) / PixelsPerUnit), Vector3.down);
    }
  }

  public struct Ray
  {
    public Vector3 origin;
    public Vector3 direction;

    public Ray(Vector3 origin, Vector3 direction)
    {
      this.origin = origin;
      this.direction = direction.normalized;
    }
  }

  public struct RaycastHit
  {
    public Vector3 point;
  }

  public static class LayerMask
  {
    private static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

    public static int GetMask(params string[] layerNames)
    {
      return layerNames.Select(n => Array.IndexOf(layers, n)).Where(i => i >= 0).Aggregate(0, (mask, i) => mask | 1 << i);
    }
  }

  // The only collider is the ground: the plane y = 0, on the Default layer.
  public static class Physics
  {
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
    {
      hitInfo = default;
      if ((layerMask & 1) == 0 || ray.direction.y >= 0)
        return false;
      var distance = -ray.origin.y / ray.direction.y;
      if (distance < 0 || distance > maxDistance)
        return false;
      hitInfo.point = ray.origin + ray.direction * distance;
      return true;
    }
  }

  public static class QualitySettings
  {
    private static int level;

    public static string[] names => new[] { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };

    public static int GetQualityLevel() => level;

    public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = Math.Max(0, Math.Min(index, names.Length - 1));
  }

  // Returns what the host registered under the path.
  public static class Resources
  {
    public static Object Load(string path) => Engine.Resource(path);

    public static Object Load(string path, Type systemTypeInstance)
    {
      var asset = Engine.Resource(path);
      return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
    }
  }

  public sealed class WaitForSeconds
  {
    internal readonly float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
  }
}

namespace UnityEngine.SceneManagement
{
  public struct Scene
  {
    public string name { get; internal set; }
  }

  public static class SceneManager
  {
    // Loads at the end of the frame: the scene's objects go and the host's builder for it runs.
    public static void LoadScene(string sceneName) => Engine.LoadSceneAtFrameEnd(sceneName);

    public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };
  }
}
