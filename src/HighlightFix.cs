/*
 * Ties UI selection to the pointer: hovering selects this object, and losing selection sends a
 * pointer-exit to its Selectable so the hover highlight clears.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(Selectable))]
public class HighlightFix : MonoBehaviour, IPointerEnterHandler, IDeselectHandler
{
  public void OnPointerEnter(PointerEventData eventData)
  {
    // Skipped while the event system is already changing selection.
    if (!EventSystem.current.alreadySelecting)
      EventSystem.current.SetSelectedGameObject(gameObject);
  }

  public void OnDeselect(BaseEventData eventData)
  {
    GetComponent<Selectable>().OnPointerExit(null);
  }
}
