/*
 * Runs the cosmetics shop. In the "Main Menu" scene it applies the saved colours to the avatar;
 * clicks either equip an owned item or buy it with gems. All state lives in PlayerPrefs: "Gems",
 * the chosen indices ("Team Colour", "Wool Colour", "Head Colour", "Hat") and per-item flags such
 * as "HatUnlocked3" set to 1. The static helpers work without an instance. The click handlers rely
 * on avatar and mainMenuManager, which Start assigns only in that scene.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class UnlockManager : MonoBehaviour
{
  /// <summary>
  /// Indexed by the saved PlayerPrefs values. A missing key reads as 0, so a new save shows element
  /// 0, and a saved index past the array end makes Start throw.
  /// </summary>
  public Color[] TeamColours;
  public Color[] WoolColours;
  public Color[] HeadAndFeetColours;

  [SerializeField] private GameObject imageLock;
  [SerializeField] private TextMeshProUGUI labelGemCostHat;
  [SerializeField] private TextMeshProUGUI labelChooseHat;

  private MainMenuManager mainMenuManager;
  private AvatarCustomiser avatar;

  private int currentSelectedHat;
  private Quaternion startRot;

  /// <summary>
  /// Hat indices run 0 to 11 inclusive, 12 hats, and are cast to Hat in UpdateHat.
  /// </summary>
  private int maxHatNumber = 11;

  private void Start()
  {
    var teamColour = TeamColours[PlayerPrefs.GetInt("Team Colour")];
    var woolColour = WoolColours[PlayerPrefs.GetInt("Wool Colour")];
    var headAndLegsColour = HeadAndFeetColours[PlayerPrefs.GetInt("Head Colour")];

    currentSelectedHat = PlayerPrefs.GetInt("Hat");

    if (SceneManager.GetActiveScene().name == "Main Menu")
    {
      mainMenuManager = GameObject.Find("Main Menu Manager").GetComponent<MainMenuManager>();
      avatar = GameObject.Find("Goose Avatar").GetComponent<AvatarCustomiser>();
      avatar.SetTeamColour(teamColour);
      avatar.SetWoolColour(woolColour);
      avatar.SetHeadAndLegsColour(headAndLegsColour);
      // Saved so UpdateHat can undo any rotation of the avatar's parent while browsing hats.
      startRot = avatar.transform.parent.rotation;

      avatar.GetComponent<Animator>().SetBool("JustIdle", true);
    }
  }

  private void Update()
  {
  }

  /// <summary>
  /// An owned colour is saved, applied and closes to the customise panel. A locked colour is only
  /// bought, not equipped, and every ColourButton re-runs SetUp to show the new state; a second
  /// click equips it.
  /// </summary>
  public void SelectTeamColourClicked(int desiredColour)
  {
    if (IsTeamColourUnlocked(desiredColour))
    {
      PlayerPrefs.SetInt("Team Colour", desiredColour);
      avatar.SetTeamColour(TeamColours[desiredColour]);
      mainMenuManager.ShowPanelCustomise();
    }
    else
    {
      if (CanAffordTeamColour(desiredColour))
      {
        UnlockTeamColour(desiredColour);
        mainMenuManager.UpdateTotalGems();
        mainMenuManager.PlayAudioUnlock();
        foreach (var colourButton in FindObjectsOfType<ColourButton>())
        {
          colourButton.SetUp();
        }
      }
      else
      {
        mainMenuManager.PlayAudioError();
      }
    }
  }

  public void SelectWoolColourClicked(int desiredColour)
  {
    if (IsWoolColourUnlocked(desiredColour))
    {
      PlayerPrefs.SetInt("Wool Colour", desiredColour);
      avatar.SetWoolColour(WoolColours[desiredColour]);
      mainMenuManager.ShowPanelCustomise();
    }
    else
    {
      if (CanAffordWoolColour(desiredColour))
      {
        UnlockWoolColour(desiredColour);
        mainMenuManager.UpdateTotalGems();
        mainMenuManager.PlayAudioUnlock();
        foreach (var colourButton in FindObjectsOfType<ColourButton>())
        {
          colourButton.SetUp();
        }
      }
      else
      {
        mainMenuManager.PlayAudioError();
      }
    }
  }

  public void SelectHeadColourClicked(int desiredColour)
  {
    if (IsHeadColourUnlocked(desiredColour))
    {
      PlayerPrefs.SetInt("Head Colour", desiredColour);
      avatar.SetHeadAndLegsColour(HeadAndFeetColours[desiredColour]);
      mainMenuManager.ShowPanelCustomise();
    }
    else
    {
      if (CanAffordHeadColour(desiredColour))
      {
        UnlockHeadColour(desiredColour);
        mainMenuManager.UpdateTotalGems();
        mainMenuManager.PlayAudioUnlock();
        foreach (var colourButton in FindObjectsOfType<ColourButton>())
        {
          colourButton.SetUp();
        }
      }
      else
      {
        mainMenuManager.PlayAudioError();
      }
    }
  }

  public void NextHat()
  {
    // Wraps forward, for example 11 becomes 0.
    currentSelectedHat++;

    if (currentSelectedHat > maxHatNumber)
    {
      currentSelectedHat = 0;
    }

    UpdateHat();
  }

  public void PreviousHat()
  {
    // Wraps backward, for example 0 becomes 11.
    currentSelectedHat--;

    if (currentSelectedHat < 0)
    {
      currentSelectedHat = maxHatNumber;
    }

    UpdateHat();
  }

  public void ResetHat()
  {
    // Restores only the index. The avatar preview keeps the browsed hat until UpdateHat is called.
    currentSelectedHat = PlayerPrefs.GetInt("Hat");
  }

  public void UpdateHat()
  {
    avatar.SetHat((Hat)currentSelectedHat);
    // The colour refresh runs 0.01 seconds after SetHat rather than in the same call.
    Invoke(nameof(RefreshDecoration), 0.01f);
    avatar.transform.parent.rotation = startRot;
    
    var hatUnlocked = IsHatUnlocked(currentSelectedHat);
    imageLock.SetActive(!hatUnlocked);
    labelGemCostHat.gameObject.SetActive(!hatUnlocked);

    if (!hatUnlocked)
    {
      labelGemCostHat.text = GetHatCost(currentSelectedHat).ToString();
      labelChooseHat.text = "UNLOCK";
    }
    else
    {
      labelChooseHat.text = "CHOOSE";
    }
  }

  private void RefreshDecoration()
  {
    avatar.RefreshDecorationColour();
  }

  /// <summary>
  /// Unlike the colour handlers, buying a hat also saves it as the chosen hat and returns to the
  /// main panel.
  /// </summary>
  public void SelectHat()
  {
    if (IsHatUnlocked(currentSelectedHat))
    {
      PlayerPrefs.SetInt("Hat", currentSelectedHat);
      mainMenuManager.ShowPanelMain();
    }
    else
    {
      if (CanAffordHat(currentSelectedHat))
      {
        UnlockHat(currentSelectedHat);
        PlayerPrefs.SetInt("Hat", currentSelectedHat);
        mainMenuManager.UpdateTotalGems();
        mainMenuManager.PlayAudioUnlock();
        mainMenuManager.ShowPanelMain();
      }
      else
      {
        mainMenuManager.PlayAudioError();
      }
    }
  }

  /// <summary>
  /// The number argument is ignored: team colours cost 5, wool and head colours 15, and hats 25.
  /// </summary>
  public static int GetTeamColourCost(int number)
  {
    // For now, all team colours cost the same
    return 5;
  }

  public static int GetWoolColourCost(int number)
  {
    // For now, all wool colours cost the same
    return 15;
  }

  public static int GetHeadColourCost(int number)
  {
    // For now, all head colours cost the same
    return 15;
  }

  public static int GetHatCost(int number)
  {
    // For now, all hats cost the same
    return 25;
  }

  public static bool CanAffordTeamColour(int number)
  {
    return PlayerPrefs.GetInt("Gems") >= UnlockManager.GetTeamColourCost(number);
  }

  public static bool CanAffordWoolColour(int number)
  {
    return PlayerPrefs.GetInt("Gems") >= UnlockManager.GetWoolColourCost(number);
  }

  public static bool CanAffordHeadColour(int number)
  {
    return PlayerPrefs.GetInt("Gems") >= UnlockManager.GetHeadColourCost(number);
  }

  /// <summary>
  /// With 24 gems this returns false, since 24 is less than the hat cost of 25.
  /// </summary>
  public static bool CanAffordHat(int number)
  {
    return PlayerPrefs.GetInt("Gems") >= UnlockManager.GetHatCost(number);
  }

  /// <summary>
  /// Index 0 is always owned; any other index needs its flag stored as exactly 1.
  /// </summary>
  public static bool IsTeamColourUnlocked(int number)
  {
    if (number == 0)
    {
      return true;
    }

    return PlayerPrefs.GetInt("TeamColourUnlocked" + number) == 1;
  }

  public static bool IsWoolColourUnlocked(int number)
  {
    if (number == 0)
    {
      return true;
    }

    return PlayerPrefs.GetInt("WoolColourUnlocked" + number) == 1;
  }

  public static bool IsHeadColourUnlocked(int number)
  {
    if (number == 0)
    {
      return true;
    }

    return PlayerPrefs.GetInt("HeadColourUnlocked" + number) == 1;
  }

  public static bool IsHatUnlocked(int number)
  {
    if (number == 0)
    {
      return true;
    }

    return PlayerPrefs.GetInt("HatUnlocked" + number) == 1;
  }

  /// <summary>
  /// Does not check affordability itself and relies on callers to call CanAfford first. A direct
  /// call with 3 gems gives 3 - 5 = -2, clamped to 0, and still sets the flag.
  /// </summary>
  public static void UnlockTeamColour(int number)
  {
    var gems = PlayerPrefs.GetInt("Gems");
    gems -= UnlockManager.GetTeamColourCost(number);

    if (gems < 0)
    {
      gems = 0;
    }

    PlayerPrefs.SetInt("Gems", gems);
    PlayerPrefs.SetInt("TeamColourUnlocked" + number, 1);
  }

  public static void UnlockWoolColour(int number)
  {
    var gems = PlayerPrefs.GetInt("Gems");
    gems -= UnlockManager.GetWoolColourCost(number);

    if (gems < 0)
    {
      gems = 0;
    }

    PlayerPrefs.SetInt("Gems", gems);
    PlayerPrefs.SetInt("WoolColourUnlocked" + number, 1);
  }

  public static void UnlockHeadColour(int number)
  {
    var gems = PlayerPrefs.GetInt("Gems");
    gems -= UnlockManager.GetHeadColourCost(number);

    if (gems < 0)
    {
      gems = 0;
    }

    PlayerPrefs.SetInt("Gems", gems);
    PlayerPrefs.SetInt("HeadColourUnlocked" + number, 1);
  }

  public static void UnlockHat(int number)
  {
    var gems = PlayerPrefs.GetInt("Gems");
    gems -= UnlockManager.GetHatCost(number);

    if (gems < 0)
    {
      gems = 0;
    }

    PlayerPrefs.SetInt("Gems", gems);
    PlayerPrefs.SetInt("HatUnlocked" + number, 1);
  }
}
