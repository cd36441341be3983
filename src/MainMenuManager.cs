/*
 * Drives the main menu, where one of seven panels shows at a time. Each switch hides every panel,
 * shows one, and selects that panel's first button after a short delay. It reads and writes the
 * PlayerPrefs keys for mute, gems, help-seen and no-ads. It hands the hat preview to the
 * UnlockManager found by name at Start. Purchase and restore share one no-ads path, and starting a
 * game either shows help once or fades to the game scene through the Level Changer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public class MainMenuManager : MonoBehaviour
{
  [SerializeField]
  private GameObject panelMain;
  [SerializeField]
  private GameObject panelTeamColour;
  [SerializeField]
  private GameObject panelCustomise;
  [SerializeField]
  private GameObject panelOptions;
  [SerializeField]
  private GameObject panelHelp;
  [SerializeField]
  private GameObject panelWoolColour;
  [SerializeField]
  private GameObject panelHeadColour;
  [SerializeField]
  private GameObject firstButtonMain;
  [SerializeField]
  private GameObject firstButtonTeamColour;
  [SerializeField]
  private GameObject firstButtonCustomise;
  [SerializeField]
  private GameObject firstButtonWoolColour;
  [SerializeField]
  private GameObject firstButtonHeadColour;
  [SerializeField]
  private GameObject firstButtonOptions;
  [SerializeField]
  private GameObject firstButtonHelp;
  [SerializeField]
  private AudioClip audioError;
  [SerializeField]
  private AudioClip audioUnlock;
  [SerializeField]
  private TextMeshProUGUI labelTotalGems;

  private UnlockManager unlockManager;

  // Start is called before the first frame update
  void Start()
  {
    // Must be found before ShowPanelMain, which calls into unlockManager; swapping these lines
    // would use a null field.
    unlockManager = GameObject.Find("Unlock Manager").GetComponent<UnlockManager>();

    ShowPanelMain();
    UpdateTotalGems();

    // A stored 1 pauses all audio; a missing key reads as 0 and leaves audio on.
    AudioListener.pause = (PlayerPrefs.GetInt("MuteAudio") == 1);

    if (PlayerPrefs.GetInt("NoAds") == 1)
    {
      GameObject.Find("Button No Ads").SetActive(false);
    }
  }

  // Update is called once per frame
  void Update()
  {
    // Escape returns to the main panel from any panel, including the main panel itself, which
    // re-runs the hat reset.
    if (Input.GetKeyDown(KeyCode.Escape))
    {
      ShowPanelMain();
    }
  }

  private void HideAllPanels()
  {
    panelMain.SetActive(false);
    panelTeamColour.SetActive(false);
    panelCustomise.SetActive(false);
    panelOptions.SetActive(false);
    panelHelp.SetActive(false);
    panelWoolColour.SetActive(false);
    panelHeadColour.SetActive(false);
  }

  public void ShowPanelMain()
  {
    HideAllPanels();
    panelMain.SetActive(true);

    unlockManager.ResetHat();
    unlockManager.UpdateHat();

    StartCoroutine(ActivateButton(firstButtonMain));
  }

  public void ShowPanelTeamColours()
  {
    HideAllPanels();
    panelTeamColour.SetActive(true);

    StartCoroutine(ActivateButton(firstButtonTeamColour));
  }

  public void ShowPanelCustomise()
  {
    HideAllPanels();
    panelCustomise.SetActive(true);

    StartCoroutine(ActivateButton(firstButtonCustomise));
    unlockManager.UpdateHat();
  }

  public void ShowPanelOptions()
  {
    HideAllPanels();
    panelOptions.SetActive(true);

    StartCoroutine(ActivateButton(firstButtonOptions));
  }

  public void ShowPanelHelp()
  {
    HideAllPanels();
    panelHelp.SetActive(true);

    StartCoroutine(ActivateButton(firstButtonHelp));
  }

  public void ShowPanelWoolColour()
  {
    HideAllPanels();
    panelWoolColour.SetActive(true);

    StartCoroutine(ActivateButton(firstButtonWoolColour));
  }

  public void ShowPanelHeadColour()
  {
    HideAllPanels();
    panelHeadColour.SetActive(true);

    StartCoroutine(ActivateButton(firstButtonHeadColour));
  }

  /// <summary>
  /// Waits one frame and then 0.1 s so the new panel is active before selection. Clearing the
  /// selection first makes the event system treat the button as newly selected even if it already
  /// was.
  /// </summary>
  IEnumerator ActivateButton(GameObject button)
  {
    yield return null; //Wait

    float waitTime = 0.1f; //This is a bit of a hack to make buttons highlight. 0.25 is ok for on enable.
    yield return new WaitForSeconds(waitTime);

    //Reset
    EventSystem.current.SetSelectedGameObject(null);
    EventSystem.current.SetSelectedGameObject(button);
    button.GetComponent<Button>().Select();
  }

  public void UpdateTotalGems()
  {
    // Pads to four digits: 42 gems shows as 0042, and 12345 shows in full.
    labelTotalGems.text = string.Format("{0:0000}", PlayerPrefs.GetInt("Gems"));
  }

  public void PlayAudioUnlock()
  {
    GetComponent<AudioSource>().PlayOneShot(audioUnlock);
  }

  public void PlayAudioError()
  {
    GetComponent<AudioSource>().PlayOneShot(audioError);
  }

  public void RemoveAds()
  {
    // Ads are removed only when Purchase returns true; otherwise nothing changes.
    if (Billing.Service.Purchase("no_ads"))
    {
      AdsRemoved();
    }
  }

  public void RestorePurchase()
  {
    if (Billing.Service.Restore("no_ads"))
    {
      AdsRemoved();
    }
  }

  private void AdsRemoved()
  {
    PlayerPrefs.SetInt("NoAds", 1);
    // GameObject.Find skips inactive objects, so this needs the button to still be active.
    GameObject.Find("Button No Ads").SetActive(false);
  }

  public void BeginGame()
  {
    // The first press, when SeenHelp is unset, shows help and marks it seen; the next press loads
    // the game.
    if (PlayerPrefs.GetInt("SeenHelp") == 0)
    {
      PlayerPrefs.SetInt("SeenHelp", 1);
      ShowPanelHelp();
    }
    else
    {
      GameObject.Find("Level Changer").GetComponent<LevelChanger>().FadeToLevel("Game Scene");
    }
  }

  public void QuitGame()
  {
    Application.Quit();
  }
}
