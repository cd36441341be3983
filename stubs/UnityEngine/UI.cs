// Stand-in for the Unity engine's UI (events, event system, images, texts, buttons) and for
// TextMesh Pro's texts and input field, so that the game's scripts run here. Written from the
// scripts' calls.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
  public delegate void UnityAction();

  public class UnityEvent
  {
    private readonly List<UnityAction> listeners = new List<UnityAction>();

    public void AddListener(UnityAction call) => listeners.Add(call);

    public void Invoke()
    {
      foreach (var listener in listeners.ToArray())
        listener();
    }
  }
}

namespace UnityEngine.EventSystems
{
  public class BaseEventData
  {
    public BaseEventData(EventSystem eventSystem) { }
  }

  public class PointerEventData : BaseEventData
  {
    public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
  }

  public interface IPointerEnterHandler
  {
    void OnPointerEnter(PointerEventData eventData);
  }

  public interface IDeselectHandler
  {
    void OnDeselect(BaseEventData eventData);
  }

  public class EventSystem : MonoBehaviour
  {
    public static EventSystem current { get; set; }

    public GameObject currentSelectedGameObject { get; private set; }
    public bool alreadySelecting { get; private set; }

    // Tells the object it replaces that it lost the selection.
    public void SetSelectedGameObject(GameObject selected)
    {
      if (alreadySelecting)
        return;
      alreadySelecting = true;
      var previous = currentSelectedGameObject;
      currentSelectedGameObject = selected;
      if (previous != null && previous != selected)
      {
        foreach (var handler in previous.GetComponents<IDeselectHandler>())
          handler.OnDeselect(new BaseEventData(this));
      }
      alreadySelecting = false;
    }

    private void Awake() => current = this;
  }
}

namespace UnityEngine.UI
{
  public class Graphic : MonoBehaviour
  {
    public Color color { get; set; } = Color.white;
  }

  public class Image : Graphic
  {
    public Sprite sprite { get; set; }
    public float fillAmount { get; set; } = 1;
  }

  public class Text : Graphic
  {
    public string text { get; set; } = "";
  }

  // Here a selectable has no hover look: leaving it changes nothing that shows.
  public class Selectable : MonoBehaviour
  {
    public void Select() => EventSystem.current?.SetSelectedGameObject(gameObject);

    public void OnPointerExit(PointerEventData eventData) { }
  }

  public class Button : Selectable
  {
    public UnityEvent onClick { get; } = new UnityEvent();
  }
}

namespace TMPro
{
  public class TMP_Text : UnityEngine.UI.Graphic
  {
    public string text { get; set; } = "";
  }

  public class TextMeshProUGUI : TMP_Text { }

  public class TextMeshPro : TMP_Text { }

  public class TMP_InputField : UnityEngine.UI.Selectable
  {
    public string text { get; set; } = "";
  }
}
