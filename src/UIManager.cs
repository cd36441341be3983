/*
 * Runs the in-game HUD and the menu, game-over and help panels, showing one panel at a time
 * through HideAllPanels. GameManager and SoundManager are found by name at Start, so SetTimeLeft
 * and UpdatePlace depend on Start having run. Game over records the finishing place, which decides
 * whether Again goes to the Wheel scene or replays the game, and it may schedule an ad. F1 toggles
 * the whole canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class UIManager : MonoBehaviour
{
  [SerializeField]
  private TextMeshProUGUI labelTime;
  [SerializeField]
  private TextMeshProUGUI labelScore;
  [SerializeField]
  private TextMeshProUGUI labelPlace;
  [SerializeField]
  private GameObject panelGameUI;
  [SerializeField]
  private GameObject panelMenu;
  [SerializeField]
  private GameObject panelGameOver;
  [SerializeField]
  private GameObject panelHelp;
  [SerializeField]
  private TextMeshProUGUI labelScoreTotal;
  [SerializeField]
  private TextMeshProUGUI labelScoreBest;
  [SerializeField]
  private TextMeshProUGUI labelScoreAverage;
  [SerializeField]
  private TextMeshProUGUI labelPlaceFinal;
  [SerializeField]
  private TextMeshProUGUI labelNextScene;
  [SerializeField]
  private GameObject firstButtonMenu;
  [SerializeField]
  private GameObject firstButtonGameOver;
  [SerializeField]
  private GameObject buttonNoAds;
  [SerializeField]
  private GameObject firstButtonHelp;

  private GameManager gameManager;
  private SoundManager soundManager;
  /// <summary>
  /// Stays 999 until ShowGameOver sets the real place, so calling Again before game over replays
  /// the game.
  /// </summary>
  private int finishPlace = 999;

  public bool MenuUp
  {
    get => panelMenu.activeSelf;
  }

  public bool GameUIUp
  {
    get => panelGameUI.activeSelf;
  }

  [SerializeField]
  private GameObject canvas;

  // Start is called before the first frame update
  void Start()
  {
    ShowGameUI();
    gameManager = GameObject.Find("Game Manager").GetComponent<GameManager>();
    soundManager = GameObject.Find("Sound Manager").GetComponent<SoundManager>();

    // Fewer than 5 stored gems hides the boost control; a missing key reads as 0.
    if (PlayerPrefs.GetInt("Gems") < 5)
    {
      HideBoost();
    }
  }

  // Update is called once per frame
  void Update()
  {
    if (Input.GetKeyDown(KeyCode.F1))
    {
      ToggleUI();
    }
  }

  private void ToggleUI()
  {
    canvas.SetActive(!canvas.activeSelf);
  }

  public void SetTimeLeft(int secondsLeft)
  {
    // At 10 seconds or fewer, each call plays a tick and turns the label red; nothing here turns
    // it back.
    if (secondsLeft <= 10)
    {
      soundManager.PlayCountdownTick();
      labelTime.color = Color.red;
    }
    labelTime.text = string.Format("{0} SECS", secondsLeft);
  }

  public void UpdateScore(float score)
  {
    labelScore.text = score.ToString();
  }

  private void HideAllPanels()
  {
    panelGameUI.SetActive(false);
    panelMenu.SetActive(false);
    panelGameOver.SetActive(false);
    panelHelp.SetActive(false);
  }

  public void ShowMenu()
  {
    HideAllPanels();
    panelMenu.SetActive(true);

    StartCoroutine(ActivateButton(firstButtonMenu));
  }

  public void ShowGameUI()
  {
    HideAllPanels();
    panelGameUI.SetActive(true);
  }

  public void ShowGameOver(float score, float best, float average, int place)
  {
    finishPlace = place;
    HideAllPanels();
    panelGameOver.SetActive(true);
    labelScoreTotal.text = string.Format("SCORE: {0}", score);
    labelScoreBest.text = string.Format("BEST: {0}", best);
    labelScoreAverage.text = string.Format("AVERAGE: {0}", average);
    labelPlaceFinal.text = string.Format("YOU CAME {0}", Ordinal(place));

    // Only first place changes the next-scene label; any other place leaves its existing text.
    if (place == 1)
    {
      labelNextScene.text = "PRIZE";
    }
    StartCoroutine(ActivateButton(firstButtonGameOver));

    // After more than two total games, a coin flip schedules the ad 0.1 s later; Random.Range with
    // ints excludes the upper bound, so it returns 0 or 1.
    if (PlayerPrefs.GetInt("TotalGames") > 2 && Random.Range(0, 2) == 0)
    {
      Invoke("ShowAd", 0.1f);
    }

    if (PlayerPrefs.GetInt("NoAds") == 1)
    {
      buttonNoAds.SetActive(false);
    }
  }

  public void ShowHelp()
  {
    HideAllPanels();
    panelHelp.SetActive(true);

    StartCoroutine(ActivateButton(firstButtonHelp));
  }

  public void UpdatePlace()
  {
    // Ordinal marks first place with '!', which becomes a space here, so place 1 shows as '1ST '.
    labelPlace.text = string.Format("{0}", Ordinal(gameManager.CalculatePlace()).Replace('!', ' '));
  }

  public void Again()
  {
    if (finishPlace == 1)
    {
      // CanSpin is stored before the fade to the Wheel scene starts.
      PlayerPrefs.SetInt("CanSpin", 1);
      GameObject.Find("Level Changer").GetComponent<LevelChanger>().FadeToLevel("Wheel");
    }
    else
    {
      GameObject.Find("Level Changer").GetComponent<LevelChanger>().FadeToLevel("Game Scene");
    }
  }

  /// <summary>
  /// Waits a frame and then 0.25 s before selecting; clearing first forces a fresh selection even
  /// if the button was already selected.
  /// </summary>
  IEnumerator ActivateButton(GameObject button)
  {
    yield return null; //Wait

    float waitTime = 0.25f; //This is a bit of a hack to make buttons highlight. 0.25 is ok for on enable.
    yield return new WaitForSeconds(waitTime);

    //Reset
    EventSystem.current.SetSelectedGameObject(null);
    EventSystem.current.SetSelectedGameObject(button);
    button.GetComponent<Button>().Select();
  }

  public static string Ordinal(int number)
  {
    string suffix = string.Empty;

    // The tens digit catches 11 to 13: 112 has tens 1 and gets TH, while 122 has tens 2 and ones 2
    // and gets ND. Negative numbers give negative digits and fall through to TH.
    int ones = number % 10;
    int tens = (int)System.Math.Floor(number / 10M) % 10;

    if (tens == 1)
    {
      suffix = "th";
    }
    else
    {
      switch (ones)
      {
        case 1:
          suffix = "st!";
          break;

        case 2:
          suffix = "nd";
          break;

        case 3:
          suffix = "rd";
          break;

        default:
          suffix = "th";
          break;
      }
    }
    // The suffix is upper-cased and first place keeps its '!', so 21 gives '21ST!' and 3 gives
    // '3RD'.
    return string.Format("{0}{1}", number, suffix.ToUpper());
  }

  public void ShowAd()
  {
    // NoAds is checked again when the delayed call runs, not only when it is scheduled.
    if (PlayerPrefs.GetInt("NoAds") != 1)
    {
      Ads.Show();
    }
  }

  public void HideBoost()
  {
    // GameObject.Find only sees active objects, so Boost must still be active when this runs.
    GameObject.Find("Boost").SetActive(false);
  }

  public void RemoveAds()
  {
    // Only a true result from Purchase stores NoAds and hides this panel's button.
    if (Billing.Service.Purchase("no_ads"))
    {
      PlayerPrefs.SetInt("NoAds", 1);
      buttonNoAds.SetActive(false);
    }
  }
}
