// The host's part: builds each scene's objects, runs frames and turns typed commands into input.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Host
{
  public Host(string prefsFile, int seed)
  {
    Engine.Reset(prefsFile, seed);
    Scenes.Register();
  }

  public void Start(string scene)
  {
    Engine.LoadScene(scene);
    Engine.Frame();
  }

  // Runs one command and returns what it prints.
  public string Command(string line)
  {
    var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    var argument = words.Length > 1 ? words[1].Trim() : "";
    var numbers = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    try
    {
      switch (words.FirstOrDefault())
      {
        case null:
          return "";
        case "wait":
          Engine.Run(Number(numbers[0]));
          return "";
        case "click":
          var button = GameObject.Find(argument)?.GetComponent<Button>();
          if (button == null)
            return $"error: no button '{argument}'\n";
          button.onClick.Invoke();
          break;
        case "hover":
          var target = GameObject.Find(argument);
          if (target == null)
            return $"error: no object '{argument}'\n";
          foreach (var handler in target.GetComponents<IPointerEnterHandler>())
            handler.OnPointerEnter(new PointerEventData(EventSystem.current));
          break;
        case "key":
          Engine.PressKey(Enum.Parse<KeyCode>(argument, true));
          break;
        case "move":
          Engine.SetAxes(Number(numbers[0]), Number(numbers[1]));
          return "";
        case "mouse":
          if (argument == "up")
            Engine.SetMouse(Input.mousePosition, false);
          else
            Engine.SetMouse(new Vector3(Number(numbers[0]), Number(numbers[1])), true);
          return "";
        case "type":
          var field = UnityEngine.Object.FindObjectOfType<TMP_InputField>();
          if (field == null)
            return "error: no input field here\n";
          field.text = argument;
          return "";
        case "show":
          return Show();
        default:
          return $"error: unknown command '{words[0]}'\n";
      }
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
    {
      return $"error: {line.Trim()}: {e.Message}\n";
    }
    Engine.Frame();
    return "";
  }

  private static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

  // The scene's name, then every active object with what it shows.
  public static string Show()
  {
    var text = new StringBuilder($"scene: {Engine.SceneName}\n");
    foreach (var root in Engine.Roots)
      Show(root.transform, 0, text);
    foreach (var overlay in Engine.Drawn.OfType<Texture2D>())
      text.Append($"fade overlay: {Describe(overlay.GetPixel(0, 0))}\n");
    return text.ToString();
  }

  private static void Show(Transform transform, int depth, StringBuilder text)
  {
    var o = transform.gameObject;
    if (!o.activeSelf)
      return;
    text.Append(new string(' ', depth * 2)).Append(o.name);
    if (transform.parent == null && transform.position != Vector3.zero)
      text.Append($" at {transform.position}");
    foreach (var component in o.GetComponents<Component>())
    {
      switch (component)
      {
        case TMP_Text label:
          text.Append($" \"{label.text}\"" + (label.color != Color.white ? $" {Describe(label.color)}" : ""));
          break;
        case Text label:
          text.Append($" \"{label.text}\"");
          break;
        case TMP_InputField field:
          text.Append($" [{field.text}]");
          break;
        case Image image:
          text.Append(image.sprite != null ? $" sprite {image.sprite.name}" : "").Append(image.color != Color.white ? $" {Describe(image.color)}" : "");
          text.Append(image.fillAmount < 1 ? $" fill {image.fillAmount:F2}" : "");
          break;
        case Renderer renderer:
          text.Append($" {Describe(renderer.material.color)}");
          break;
        case AudioSource audio when Engine.Played(audio).Count > 0:
          text.Append($" last sound {Engine.Played(audio).Last().name}");
          break;
      }
    }
    if (EventSystem.current != null && EventSystem.current.currentSelectedGameObject == o)
      text.Append(" (selected)");
    text.Append('\n');
    foreach (Transform child in transform)
      Show(child, depth + 1, text);
  }

  private static string Describe(Color c) => $"#{(int)Math.Round(c.r * 255):X2}{(int)Math.Round(c.g * 255):X2}{(int)Math.Round(c.b * 255):X2}{(int)Math.Round(c.a * 255):X2}";
}
