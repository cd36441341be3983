using UnityEngine;

/// <summary>
/// Dresses a runner's model: the colours of its parts, its hat and its decoration.
/// </summary>
public class AvatarCustomiser : MonoBehaviour
{
  [SerializeField]
  private Renderer teamRenderer;
  [SerializeField]
  private Renderer woolRenderer;
  [SerializeField]
  private Renderer headAndLegsRenderer;
  // One per hat after Hat.NONE, in the enum's order.
  [SerializeField]
  private GameObject[] hats;
  // One prefab and one location per decoration after Decoration.NONE, in the enum's order.
  [SerializeField]
  private GameObject[] decorationPrefabs;
  [SerializeField]
  private Transform[] decorationLocations;

  private GameObject decoration;

  public void SetTeamColour(Color colour)
  {
    teamRenderer.material.color = colour;
  }

  public void SetWoolColour(Color colour)
  {
    woolRenderer.material.color = colour;
  }

  public void SetHeadAndLegsColour(Color colour)
  {
    headAndLegsRenderer.material.color = colour;
  }

  public void SetHat(Hat hat)
  {
    for (var i = 0; i < hats.Length; i++)
    {
      hats[i].SetActive(i + 1 == (int)hat);
    }
  }

  public void SetDecoration(Decoration deco)
  {
    if (decoration != null)
    {
      Destroy(decoration);
      decoration = null;
    }

    if (deco != Decoration.NONE)
    {
      var location = decorationLocations[(int)deco - 1];
      decoration = Instantiate(decorationPrefabs[(int)deco - 1], location.position, location.rotation, location);
      RefreshDecorationColour();
    }
  }

  public void RefreshDecorationColour()
  {
    if (decoration != null)
    {
      decoration.GetComponent<Renderer>().material.color = teamRenderer.material.color;
    }
  }
}
