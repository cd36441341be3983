/*
 * Controls the wheel scene's UI. It switches between the wheel panel and the reward panel,
 * forwards Spin and Pass to WheelOfFortune, and on claim writes the prize into PlayerPrefs before
 * fading to "Game Scene". WheelOfFortune calls back into ShowPanelReward, ShowWait and
 * GetRewardSprite. The claimed flag makes ClaimReward and ReSpin do nothing after the first claim.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class WheelManager : MonoBehaviour
{
  [SerializeField] private GameObject panelWheel;
  [SerializeField] private GameObject panelReward;
  [SerializeField] private GameObject firstButtonWheel;
  [SerializeField] private GameObject firstButtonReward;
  [SerializeField] private Image imageReward;
  [SerializeField] private AudioClip audioPrize;
  [SerializeField] private TextMeshProUGUI labelSpinButton;
  [SerializeField] private WheelOfFortune wheel;
  [SerializeField] private Image iconSpin;
  [SerializeField] private Sprite spriteWheel;
  [SerializeField] private Sprite spriteMovie;
  [SerializeField] private GameObject buttonSpin;
  [SerializeField] private GameObject buttonPass;
  [SerializeField] private GameObject labelWait;
  [SerializeField] private GameObject labelHelp;

  /// <summary>
  /// Set once in ClaimReward and never cleared, so a second claim in the same scene grants nothing.
  /// </summary>
  private bool claimed = false;

  private void Start()
  {
    ShowPanelWheel();
    UpdateSpinButton();
  }

  private void Update()
  {
  }

  private void HideAllPanels()
  {
    panelWheel.SetActive(false);
    panelReward.SetActive(false);
  }

  public void ShowPanelWheel()
  {
    HideAllPanels();
    panelWheel.SetActive(true);
    buttonSpin.SetActive(true);
    buttonPass.SetActive(true);

    // Focus is given to the first button after a short delay so keyboard or controller navigation
    // starts there.
    StartCoroutine(ActivateButton(firstButtonWheel));
  }

  public void ShowPanelReward(Reward reward)
  {
    HideAllPanels();
    panelReward.SetActive(true);

    imageReward.sprite = GetRewardSprite(reward);

    StartCoroutine(ActivateButton(firstButtonReward));
    GetComponent<AudioSource>().PlayOneShot(audioPrize);
  }

  public void Spin()
  {
    buttonPass.SetActive(false);
    wheel.Spin();
    buttonSpin.SetActive(false);
    labelHelp.SetActive(false);
  }

  public void ReSpin()
  {
    if (claimed) return;

    ShowPanelWheel();
    wheel.ReSpin();
  }

  public void Pass()
  {
    wheel.LockWheel();
    FindObjectOfType<LevelChanger>().FadeToLevel("Game Scene");
  }

  public void ClaimReward()
  {
    if (claimed) return;

    claimed = true;

    // Reward.NONE and any value not listed add nothing, but the scene still changes below.
    switch (wheel.WonReward)
    {
      case Reward.GEM5:
        AddGems(5);
        break;

      case Reward.GEM10:
        AddGems(10);
        break;

      case Reward.GEM25:
        AddGems(25);
        break;

      case Reward.GEM50:
        AddGems(50);
        break;

      case Reward.GEM100:
        AddGems(100);
        break;

      case Reward.HAT_PARTY_RED:
        UnlockHat(Hat.PARTY_RED);
        break;

      case Reward.HAT_PARTY_GREEN:
        UnlockHat(Hat.PARTY_GREEN);
        break;

      case Reward.HAT_PARTY_BLUE:
        UnlockHat(Hat.PARTY_BLUE);
        break;

      case Reward.HAT_CAP_RED:
        UnlockHat(Hat.CAP_RED);
        break;

      case Reward.HAT_CAP_GREEN:
        UnlockHat(Hat.CAP_GREEN);
        break;

      case Reward.HAT_CAP_BLUE:
        UnlockHat(Hat.CAP_BLUE);
        break;
    }

    GameObject.Find("Level Changer").GetComponent<LevelChanger>().FadeToLevel("Game Scene");
  }

  /// <summary>
  /// Adds the amount to the stored total with no upper bound.
  /// </summary>
  void AddGems(int amount)
  {
    var gems = PlayerPrefs.GetInt("Gems");
    gems += amount;
    PlayerPrefs.SetInt("Gems", gems);
  }

  void UnlockHat(Hat hat)
  {
    // Uses the same "HatUnlocked" + index key as UnlockManager, so IsHatUnlocked sees the hat as
    // owned without any gem cost.
    PlayerPrefs.SetInt("HatUnlocked" + (int)hat, 1);
  }

  /// <summary>
  /// Waits one frame plus 0.1 seconds for the panel to become active. Clearing the selection first
  /// matters because EventSystem ignores a request to select the object that is already selected.
  /// </summary>
  IEnumerator ActivateButton(GameObject button)
  {
    yield return null;

    float activationDelay = 0.1f;

    yield return new WaitForSeconds(activationDelay);

    EventSystem.current.SetSelectedGameObject(null);
    EventSystem.current.SetSelectedGameObject(button);
    button.GetComponent<Button>().Select();
  }

  public void UpdateSpinButton()
  {
    // A stored 1 shows "SPIN" with the wheel icon and hides the help label; any other value shows
    // "FREE SPIN" with the movie icon and the help label.
    var canSpin = PlayerPrefs.GetInt("CanSpin") == 1;
    labelSpinButton.text = canSpin ? "SPIN" : "FREE SPIN";
    iconSpin.sprite = canSpin ? spriteWheel : spriteMovie;
    labelHelp.SetActive(!canSpin);
  }

  public Sprite GetRewardSprite(Reward reward)
  {
    // Reward.GEM5 loads "Rewards/reward_gem5"; if no Sprite exists at that path the result is
    // null.
    return Resources.Load("Rewards/reward_" + reward.ToString().ToLower(), typeof(Sprite)) as Sprite;
  }

  public void ShowWait()
  {
    labelWait.SetActive(true);
    buttonPass.SetActive(true);
  }

  public void HideWait()
  {
    labelWait.SetActive(false);
  }
}
