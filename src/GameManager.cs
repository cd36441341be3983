using System.Collections;
using UnityEngine;

/// <summary>
/// Runs a round: dresses the runners, counts the time down, pauses while a menu is up and shows the
/// game over panel when the time runs out.
/// </summary>
public class GameManager : MonoBehaviour
{
  public static bool Paused;
  public int SecondsLeft;

  [SerializeField]
  private int roundLength = 60;

  private UIManager uiManager;
  private Runner player;

  void Start()
  {
    Paused = false;
    SecondsLeft = roundLength;
    uiManager = GameObject.Find("UI Manager").GetComponent<UIManager>();
    player = GameObject.Find("Player").GetComponent<Runner>();

    var unlockManager = GameObject.Find("Unlock Manager").GetComponent<UnlockManager>();
    player.SetTeamColour(unlockManager.TeamColours[PlayerPrefs.GetInt("Team Colour")]);
    player.SetWoolColour(unlockManager.WoolColours[PlayerPrefs.GetInt("Wool Colour")]);
    player.SetHeadColour(unlockManager.HeadAndFeetColours[PlayerPrefs.GetInt("Head Colour")]);
    player.SetHat((Hat)PlayerPrefs.GetInt("Hat"));

    foreach (var runner in FindObjectsOfType<Runner>())
    {
      if (!runner.Controllable)
      {
        runner.SetTeamColour(unlockManager.TeamColours[Random.Range(0, unlockManager.TeamColours.Length)]);
        runner.SetWoolColour(unlockManager.WoolColours[Random.Range(0, unlockManager.WoolColours.Length)]);
        runner.SetHeadColour(unlockManager.HeadAndFeetColours[Random.Range(0, unlockManager.HeadAndFeetColours.Length)]);
        runner.SetHat((Hat)Random.Range(0, (int)Hat.LAST_HAT));
        runner.SetDecoration((Decoration)Random.Range(0, (int)Decoration.LAST_DECO));
      }
    }

    uiManager.SetTimeLeft(SecondsLeft);
    StartCoroutine(CountDown());
  }

  void Update()
  {
    // The menu and help panels hide the game UI; the game over panel comes once the time is up, and
    // must still fade on.
    Paused = SecondsLeft > 0 && !uiManager.GameUIUp;
    Time.timeScale = Paused ? 0 : 1;
  }

  IEnumerator CountDown()
  {
    while (SecondsLeft > 0)
    {
      yield return new WaitForSeconds(1);
      SecondsLeft--;
      uiManager.SetTimeLeft(SecondsLeft);
    }

    var score = player.score;
    var totalGames = PlayerPrefs.GetInt("TotalGames") + 1;
    var totalScore = PlayerPrefs.GetInt("TotalScore") + (int)score;
    var best = Mathf.Max(PlayerPrefs.GetInt("BestScore"), score);
    PlayerPrefs.SetInt("TotalGames", totalGames);
    PlayerPrefs.SetInt("TotalScore", totalScore);
    PlayerPrefs.SetInt("BestScore", (int)best);

    uiManager.ShowGameOver(score, best, Mathf.Round(10f * totalScore / totalGames) / 10, CalculatePlace());
  }

  /// <summary>
  /// 1 + the number of runners whose Score is higher than the player's, so ties share a place.
  /// </summary>
  public int CalculatePlace()
  {
    var place = 1;
    foreach (var runner in FindObjectsOfType<Runner>())
    {
      if (runner.Score > player.Score)
      {
        place++;
      }
    }

    return place;
  }

  public void Boost()
  {
    var gems = PlayerPrefs.GetInt("Gems") - 5;
    PlayerPrefs.SetInt("Gems", gems);
    player.Boost();

    if (gems < 5)
    {
      uiManager.HideBoost();
    }
  }
}
