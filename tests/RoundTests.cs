/*
 * Checks a round in Game Scene: the countdown, player steering by keys and mouse, rival setup and
 * chasing, herding walkers, the gem boost, pausing, off-screen indicators, game-over results,
 * place ranking, ordinal suffixes and ads. Player, Rivals and Manager look their components up
 * again on every access, so each refers to the current scene after a restart. Tests shorten a
 * round by setting Manager.SecondsLeft and then waiting, and set scores directly to steer the
 * place maths.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;
using static Game;

public class RoundTests
{
  private static Runner Player => Get<Runner>("Player");

  private static Runner[] Rivals => new[] { "Rival 1", "Rival 2", "Rival 3" }.Select(Get<Runner>).ToArray();

  private static GameManager Manager => Get<GameManager>("Game Manager");

  [Fact]
  public void CountdownShowsSecondsTicksFromTenAndStopsTheRunners()
  {
    using var game = new Game("Game Scene");
    var time = Get<TMPro.TMP_Text>("Label Time");
    // The label starts at 60 SECS and is white; at 10 SECS or fewer it must turn red and the tick
    // sound must play.
    Assert.Equal("60 SECS", time.text);
    game.Do("wait 1");
    Assert.Equal("59 SECS", time.text);
    Assert.Equal(Color.white, time.color);
    Manager.SecondsLeft = 11;
    game.Do("wait 1");
    Assert.Equal("10 SECS", time.text);
    Assert.Equal(Color.red, time.color);
    Assert.Equal("tick", LastSound("Sound Manager"));
    game.Do("wait 10");
    Assert.Equal("0 SECS", time.text);
    game.Do("wait 0.1");
    // A tenth of a second after the timer hits zero every rival's NavMeshAgent must be stopped,
    // and from then on neither the rivals nor the player move under input.
    Assert.All(Rivals, r => Assert.True(r.GetComponent<NavMeshAgent>().isStopped));
    var positions = Rivals.Select(r => r.transform.position).ToArray();
    game.Do("move 1 0", "wait 1");
    Assert.Equal(positions, Rivals.Select(r => r.transform.position).ToArray());
    // The player starts at the origin and has not been moved in this test, so it must still sit
    // there.
    Assert.Equal(Vector3.zero, Player.transform.position);
  }

  [Fact]
  public void PlayerMovesByKeysAndMouseButNotWhilePaused()
  {
    using var game = new Game("Game Scene");
    game.Do("move -1 0", "wait 0.5", "move 0 0");
    // Half a second of leftward input must carry the player more than one unit along -x, with no
    // drift in z and its forward axis turned to face -x.
    Assert.True(Player.transform.position.x < -1);
    Assert.Equal(0, Player.transform.position.z, 3);
    Assert.True(Vector3.Distance(Player.transform.rotation * new Vector3(0, 0, 1), new Vector3(-1, 0, 0)) < 0.1f);
    Assert.Equal(ControlMethod.KEYS, Player.Controls);

    var start = Player.transform.position;
    // A press at screen point (960, 1080) switches control to MOUSE and drives the player along +z
    // with x unchanged; releasing and pressing a key switches back to KEYS.
    game.Do("mouse 960 1080", "wait 0.5");
    Assert.Equal(ControlMethod.MOUSE, Player.Controls);
    Assert.True(Player.transform.position.z > start.z + 1);
    Assert.Equal(start.x, Player.transform.position.x, 3);
    game.Do("mouse up", "move 1 0", "wait 0.1");
    Assert.Equal(ControlMethod.KEYS, Player.Controls);

    game.Do("click Button Pause");
    start = Player.transform.position;
    game.Do("wait 0.5");
    // While paused, half a second of waiting must leave the position exactly the same.
    Assert.Equal(start, Player.transform.position);
  }

  [Fact]
  public void RivalsGetNamesAndColoursAndChaseTheNearestWalker()
  {
    using var game = new Game("Game Scene");
    var colours = Get<UnlockManager>("Unlock Manager").TeamColours;
    foreach (var rival in Rivals)
    {
      // Names must be two capitalised words, the last optionally ending in digits, and the name
      // label reads "Name (score)".
      Assert.Matches(new Regex(@"^\p{Lu}\p{L}+ \p{Lu}\p{L}+\d*$"), rival.RunnerName);
      Assert.Equal($"{rival.RunnerName} ({rival.score})", Child(rival, "Label Name").GetComponent<TMPro.TMP_Text>().text);
      Assert.Contains(rival.TeamColour, colours);
      var ring = Child(rival, "Ring").GetComponent<Renderer>().material.color;
      // The ring keeps the team colour's red, green and blue at an alpha of 0.5.
      Assert.Equal(new Color(rival.TeamColour.r, rival.TeamColour.g, rival.TeamColour.b, 0.5f), ring);
      var nearest = GameObject.FindGameObjectsWithTag("Walker").OrderBy(w => Vector3.Distance(w.transform.position, rival.transform.position)).First();
      // Each rival's target must be the transform of the walker tagged "Walker" that lies nearest
      // to it.
      Assert.Same(nearest.transform, rival.target);
    }
    var distance = Vector3.Distance(Rivals[0].transform.position, Rivals[0].target.position);
    game.Do("wait 0.2");
    Assert.True(Vector3.Distance(Rivals[0].transform.position, Rivals[0].target.position) < distance);
  }

  [Fact]
  public void RunnerHerdsAFreeWalkerWithinItsReach()
  {
    using var game = new Game("Game Scene");
    var walker = Find("Walker 11");
    game.Do("move 0 1", "wait 0.5", "move 0 0");
    Assert.Same(Player.gameObject, walker.GetComponent<Follower>().Master);
    // A herded walker loses its "Walker" tag, so it no longer shows up when walkers are looked up
    // by tag.
    Assert.Equal("Untagged", walker.tag);
    Assert.Equal(1, Player.score);
    Assert.Equal("gain", LastSound("Sound Manager"));
    Assert.Equal("1", Text("Label Score"));
    // The place label is the ordinal with its '!' turned into a space, so first place shows "1ST
    // ".
    Assert.Equal(UIManager.Ordinal(Manager.CalculatePlace()).Replace('!', ' '), Text("Label Place"));

    walker.transform.position = new Vector3(5, 0, 5);
    game.Do("wait 1");
    Assert.Equal(1, Player.score);
    // Moved away by hand, the walker must come back within 1.6 units of the player in a second,
    // and the score must stay at 1.
    Assert.True(Vector3.Distance(walker.transform.position, Player.transform.position) < 1.6f);

    Rivals[0].transform.position = walker.transform.position;
    game.Do("wait 0.05");
    // A rival standing on a walker the player already herds must not take it over.
    Assert.Same(Player.gameObject, walker.GetComponent<Follower>().Master);
  }

  [Fact]
  public void BoostCostsFiveGemsAndWearsOff()
  {
    using var game = new Game("Game Scene", "Gems=9");
    game.Do("click Boost");
    // Boost trace: 9 gems minus 5 leaves 4, below the 5 needed, so the Boost button is gone
    // afterwards; the particle system under the player is removed by 8.1 s.
    Assert.Equal(4, Int("Gems"));
    Assert.Null(Find("Boost"));
    Assert.Equal("boost", LastSound("Sound Manager"));
    var particles = Player.gameObject.GetComponentInChildren<ParticleSystem>();
    Assert.True(particles.isPlaying);
    game.Do("wait 8.1");
    Assert.Null(Player.gameObject.GetComponentInChildren<ParticleSystem>());
  }

  [Fact]
  public void BoostIsHiddenWithFewerThanFiveGems()
  {
    using var game = new Game("Game Scene", "Gems=4");
    Assert.Null(Find("Boost"));
    game.Restart("Game Scene");
    PlayerPrefs.SetInt("Gems", 10);
    game.Restart("Game Scene");
    // With 10 gems a boost leaves 5, still enough for another one, so the button stays.
    game.Do("click Boost");
    Assert.NotNull(Find("Boost"));
  }

  [Fact]
  public void PauseStopsTimeAndHelpOpensFromTheMenu()
  {
    using var game = new Game("Game Scene");
    var time = Get<TMPro.TMP_Text>("Label Time");
    game.Do("click Button Pause", "wait 2");
    Assert.Equal(new[] { "Panel Menu" }, Panels);
    Assert.True(GameManager.Paused);
    // Pausing sets the time scale to 0, so two seconds of waiting leave the label at 60 SECS.
    Assert.Equal(0, Time.timeScale);
    Assert.Equal("60 SECS", time.text);
    game.Do("click Button Help");
    Assert.Equal(new[] { "Panel Help" }, Panels);
    Assert.True(GameManager.Paused);
    game.Do("click Button Back", "click Button Resume", "wait 1");
    Assert.Equal(new[] { "Panel Game UI" }, Panels);
    Assert.False(GameManager.Paused);
    Assert.Equal("59 SECS", Text("Label Time"));

    // F1 toggles the whole Canvas off and back on.
    game.Do("key F1");
    Assert.Null(Find("Canvas"));
    game.Do("key F1");
    Assert.NotNull(Find("Canvas"));
  }

  [Fact]
  public void IndicatorShowsANearScoringRunnerOffScreen()
  {
    using var game = new Game("Game Scene");
    var rival = Rivals[0];
    var container = Child(Find("Indicator Rival 1").transform, "Container");
    // At z = 16 with no score yet, the rival's indicator stays hidden.
    rival.transform.position = new Vector3(0, 0, 16);
    game.Do("wait 0.2");
    Assert.False(container.activeSelf);

    rival.Scare(Find("Walker 1"));
    game.Do("wait 0.05");
    Assert.True(container.activeSelf);
    // After scaring Walker 1 the rival has scored 1, and the indicator shows that score on a
    // circle in the rival's team colour.
    Assert.Equal("1", Child(container.transform, "Label Score").GetComponent<TMPro.TMP_Text>().text);
    Assert.Equal(rival.TeamColour, Child(container.transform, "Circle").GetComponent<Image>().color);
    // The indicator sits a twentieth of the screen height below the top, worked out in integer
    // maths; a height of 1080 gives 1080 - 54 = 1026.
    Assert.Equal(Screen.height - Screen.height / 20, Find("Indicator Rival 1").transform.position.y);

    rival.transform.position = new Vector3(3, 0, 3);
    game.Do("wait 0.05");
    // The indicator must also hide when the rival is close, at (3, 0, 3), and when it is far, at z
    // = 40.
    Assert.False(container.activeSelf);
    rival.transform.position = new Vector3(0, 0, 40);
    game.Do("wait 0.05");
    Assert.False(container.activeSelf);
  }

  [Fact]
  public void GameOverShowsTheResultsAndAgainReplays()
  {
    using var game = new Game("Game Scene", "TotalGames=1;TotalScore=4;BestScore=4");
    Manager.SecondsLeft = 1;
    game.Do("wait 1");
    Assert.Equal(new[] { "Panel Game Over" }, Panels);
    Assert.Equal("SCORE: 0", Text("Label Score Total"));
    Assert.Equal("BEST: 4", Text("Label Score Best"));
    // Average trace: the saved totals are 1 game and 4 points, and this round adds a game with 0
    // points, so TotalGames becomes 2 and the average is (4 + 0) / 2 = 2.
    Assert.Equal("AVERAGE: 2", Text("Label Score Average"));
    Assert.Equal("YOU CAME 4TH", Text("Label Place Final"));
    Assert.Equal("AGAIN", Text("Label Next Scene"));
    Assert.Equal(2, Int("TotalGames"));
    game.Do("click Button Again", "wait 1.1");
    Assert.Equal("Game Scene", Engine.SceneName);
    // Any place below first leads Again back to Game Scene without granting a spin, so CanSpin
    // stays 0.
    Assert.Equal(0, Int("CanSpin"));
  }

  [Fact]
  public void FirstPlaceWinsASpinOfTheWheel()
  {
    using var game = new Game("Game Scene");
    // A head start of 9 with one second left puts the player in first place, which turns Again
    // into PRIZE and sends it to the wheel with CanSpin set to 1.
    Player.score = 9;
    Manager.SecondsLeft = 1;
    game.Do("wait 1");
    Assert.True(Player.score >= 9);
    Assert.Equal("YOU CAME 1ST!", Text("Label Place Final"));
    Assert.Equal("PRIZE", Text("Label Next Scene"));
    Assert.Equal((int)Player.score, Int("BestScore"));
    game.Do("click Button Again", "wait 1.1");
    Assert.Equal(1, Int("CanSpin"));
    Assert.Equal("Wheel", Engine.SceneName);
  }

  [Fact]
  public void PlaceCountsOnlyHigherScoresAndRivalsOnZeroCountAsOne()
  {
    using var game = new Game("Game Scene");
    foreach (var rival in Rivals)
      rival.score = 0;
    // Trace: with every score at 0 the place is 4; at 1 against three zeros it is 1; rivals on 2
    // and 1 give 2, because only the rival strictly above counts and the tie does not.
    Assert.Equal(4, Manager.CalculatePlace());
    Player.score = 1;
    Assert.Equal(1, Manager.CalculatePlace());
    Rivals[0].score = 2;
    Rivals[1].score = 1;
    Assert.Equal(2, Manager.CalculatePlace());
  }

  [Theory]
  [InlineData(1, "1ST!")]
  [InlineData(2, "2ND")]
  [InlineData(3, "3RD")]
  [InlineData(4, "4TH")]
  [InlineData(11, "11TH")]
  [InlineData(12, "12TH")]
  [InlineData(13, "13TH")]
  [InlineData(22, "22ND")]
  [InlineData(111, "111TH")]
  public void OrdinalSuffixes(int number, string expected)
  {
    // 11, 12 and 13 take "TH" even though they end in 1, 2 and 3, while 22 takes "ND" and 111
    // "TH"; only first place gets "!".
    Assert.Equal(expected, UIManager.Ordinal(number));
  }

  [Fact]
  public void AdsShowUnlessRemovedAndUnpaidRemovalKeepsThem()
  {
    using var game = new Game("Game Scene");
    var shown = Ads.Shown;
    Get<UIManager>("UI Manager").ShowAd();
    // Each ShowAd call with NoAds unset adds one to Ads.Shown.
    Assert.Equal(shown + 1, Ads.Shown);
    Manager.SecondsLeft = 1;
    game.Do("wait 1", "click Button No Ads");
    Assert.Equal(0, Int("NoAds"));
    Assert.NotNull(Find("Button No Ads"));

    PlayerPrefs.SetInt("NoAds", 1);
    Get<UIManager>("UI Manager").ShowAd();
    // Once NoAds is 1, a further ShowAd call leaves the count where it was.
    Assert.Equal(shown + 1, Ads.Shown);
  }
}
