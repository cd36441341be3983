/*
 * Checks the splash fade, the name entry scene, the main menu panels, buying and choosing colours
 * and hats, the option toggles, starting a round, quitting, and the ad-removal purchase. Saved
 * progress is seeded through the Game constructor's prefs string and read back with Int.
 * Billing.Service is a static that some tests swap for a subclass whose purchases succeed, and
 * they put a plain Billing back in finally so later tests start from the default. Test
 * parallelization is switched off for the assembly, which keeps that shared static from leaking
 * between tests.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class MenuTests
{
  /// <summary>
  /// The fade level is the highest alpha at pixel (0,0) among drawn Texture2D objects, or 0 when
  /// none were drawn.
  /// </summary>
  private static float Overlay() => Engine.Drawn.OfType<Texture2D>().Select(t => t.GetPixel(0, 0).a).DefaultIfEmpty(0).Max();

  [Fact]
  public void SplashFadesInThenOutAndLoadsTheMainMenu()
  {
    using var game = new Game("Splash");
    // Timeline: opaque at start, clear by 2.1 s, over half dark again by 5.4 s while still in
    // Splash, and the main menu loaded by 6.1 s.
    Assert.True(Overlay() > 0.9f);
    game.Do("wait 2.1");
    Assert.True(Overlay() < 0.01f);
    game.Do("wait 3.3");
    Assert.True(Overlay() > 0.5f);
    Assert.Equal("Splash", Engine.SceneName);
    game.Do("wait 0.7");
    Assert.Equal("Main Menu", Engine.SceneName);
  }

  [Fact]
  public void NameChangerShowsTheSavedNameAndSavesTheTypedOne()
  {
    // The saved value is written with quotes, and the input field must show it without them.
    using var game = new Game("Name", "PlayerName=\"Ann\"");
    Assert.Equal("Ann", Get<TMP_InputField>("Input Name").text);
    game.Do("type Bob", "key Return");
    Assert.Equal("Bob", PlayerPrefs.GetString("PlayerName"));
    Assert.Equal("Main Menu", Engine.SceneName);
  }

  [Fact]
  public void NameChangerFallsBackToPlayer()
  {
    using var game = new Game("Name");
    Assert.Equal("Player", Get<TMP_InputField>("Input Name").text);
    // A "type" command with no text comes before Accept, and the saved name must still be
    // "Player".
    game.Do("type", "click Button Accept");
    Assert.Equal("Player", PlayerPrefs.GetString("PlayerName"));
  }

  [Fact]
  public void MainMenuShowsOnePanelAtATimeAndEscapeReturns()
  {
    using var game = new Game("Main Menu", "Gems=7");
    game.Do("wait 0.2");
    // With Gems=7 the label reads "0007", padded with zeros to four digits.
    Assert.Equal("0007", Text("Label Gems"));
    Assert.Equal(new[] { "Panel Main" }, Panels);
    Assert.Equal("Button Play", Selected);
    foreach (var (button, panel, first) in new[]
    {
      ("Button Options", "Panel Options", "Button Audio"), ("Button Help", "Panel Help", "Button Play"),
      ("Button Customise", "Panel Customise", "Button Team Colour"), ("Button Wool Colour", "Panel Wool Colour", "Button Wool 0"),
    })
    {
      // The previous pass left Panel Customise showing, and Wool Colour is opened from there, so
      // Escape is skipped; the other panels are reached from Panel Main after Escape.
      if (panel != "Panel Wool Colour")
        game.Do("key Escape");
      game.Do("click " + button, "wait 0.2");
      Assert.Equal(new[] { panel }, Panels);
      // The expected tuple's third item is the control each panel selects first, such as Button
      // Audio for options.
      Assert.Equal(first, Selected);
    }
    game.Do("key Escape", "click Button Customise", "click Button Team Colour");
    Assert.Equal(new[] { "Panel Team Colour" }, Panels);
    game.Do("key Escape", "click Button Customise", "click Button Head Colour");
    Assert.Equal(new[] { "Panel Head Colour" }, Panels);
    // One Escape from Panel Head Colour lands on Panel Main, not on Panel Customise.
    game.Do("key Escape");
    Assert.Equal(new[] { "Panel Main" }, Panels);
  }

  [Theory]
  [InlineData("Team", "Team Colour", "Body", 5)]
  [InlineData("Wool", "Wool Colour", "Wool", 15)]
  [InlineData("Head", "Head Colour", "Head And Legs", 15)]
  public void ColourIsBoughtThenChosen(string type, string key, string part, int cost)
  {
    using var game = new Game("Main Menu", "Gems=20");
    // Cost trace for Team: 20 gems minus 5 leaves 15; Wool and Head cost 15, leaving 5. The first
    // click only buys, so the chosen key stays 0 and the lock child of the button is hidden.
    game.Do("click Button Customise", $"click Button {type} Colour", $"click Button {type} 2");
    Assert.Equal(20 - cost, Int("Gems"));
    Assert.Equal(1, Int($"{type}ColourUnlocked2"));
    Assert.False(Find($"Button {type} 2").transform.GetChild(0).gameObject.activeSelf);
    Assert.Equal("unlock", LastSound("Main Menu Manager"));
    // The chosen key has a space ("Team Colour") while the unlock key does not
    // ("TeamColourUnlocked2").
    Assert.Equal(0, Int(key));

    var colour = Get<Image>($"Button {type} 2").color;
    game.Do($"click Button {type} 2");
    Assert.Equal(2, Int(key));
    Assert.Equal(new[] { "Panel Customise" }, Panels);
    game.Do("click Button Back");
    // After Back, the body part's material must carry the colour that the bought button shows.
    Assert.Equal(colour, Get<Renderer>(part).material.color);
  }

  [Fact]
  public void TooFewGemsBuyNothing()
  {
    using var game = new Game("Main Menu", "Gems=4");
    // Four gems are one short of the cheapest colour cost of 5, so the gems, unlock flag and lock
    // icon stay as they were and the error sound plays.
    game.Do("click Button Customise", "click Button Team Colour", "click Button Team 1");
    Assert.Equal(4, Int("Gems"));
    Assert.Equal(0, Int("TeamColourUnlocked1"));
    Assert.True(Find("Button Team 1").transform.GetChild(0).gameObject.activeSelf);
    Assert.Equal("error", LastSound("Main Menu Manager"));
    // A second click on a colour still locked must not choose it.
    game.Do("click Button Team 1");
    Assert.Equal(0, Int("Team Colour"));

    // The hat after the default is also out of reach with 4 gems, so nothing is bought or chosen
    // and the view stays on Panel Customise.
    game.Do("click Button Back", "click Button Next Hat", "click Button Choose Hat");
    Assert.Equal(0, Int("Hat"));
    Assert.Equal(0, Int("HatUnlocked1"));
    Assert.Equal(new[] { "Panel Customise" }, Panels);
  }

  [Fact]
  public void HatIsBrowsedAndBought()
  {
    using var game = new Game("Main Menu", "Gems=30");
    game.Do("click Button Customise", "click Button Next Hat");
    Assert.NotNull(Find("Hat BOWLER"));
    Assert.NotNull(Find("Image Hat Lock"));
    Assert.Equal("25", Text("Label Hat Cost"));
    Assert.Equal("UNLOCK", Text("Label Choose Hat"));

    game.Do("click Button Choose Hat");
    // 30 gems minus the 25 shown on the cost label leaves 5; the hat is both unlocked and chosen,
    // and the menu returns to Panel Main.
    Assert.Equal(5, Int("Gems"));
    Assert.Equal(1, Int("Hat"));
    Assert.Equal(1, Int("HatUnlocked1"));
    Assert.Equal(new[] { "Panel Main" }, Panels);
    game.Do("click Button Customise");
    Assert.Equal("CHOOSE", Text("Label Choose Hat"));
    Assert.Null(Find("Image Hat Lock"));
  }

  [Fact]
  public void HatBrowsingWrapsAtBothEnds()
  {
    using var game = new Game("Main Menu");
    game.Do("click Button Customise", "click Button Previous Hat");
    // Stepping back from the first hat must show the hat with enum value 11, and stepping forward
    // again must remove it without showing BOWLER.
    Assert.NotNull(Find("Hat " + (Hat)11));
    game.Do("click Button Next Hat");
    Assert.Null(Find("Hat " + (Hat)11));
    Assert.Null(Find("Hat BOWLER"));
    // CHOOSE rather than UNLOCK means the hat reached by these steps is already owned.
    Assert.Equal("CHOOSE", Text("Label Choose Hat"));
    game.Do("click Button Previous Hat", "click Button Back");
    Assert.Null(Find("Hat " + (Hat)11));
  }

  [Fact]
  public void OptionsToggleAndTheQualityComesBack()
  {
    using var game = new Game("Main Menu");
    // One click on each option: audio turns off and pauses the listener, controls switch to
    // FOLLOW, and quality moves to level 0, shown as VERY LOW; a second quality click gives LOW.
    game.Do("click Button Options", "click Button Audio", "click Button Controls", "click Button Quality");
    Assert.Equal("OFF", Text("Label Audio"));
    Assert.True(AudioListener.pause);
    Assert.Equal(1, Int("MuteAudio"));
    Assert.Equal("FOLLOW", Text("Label Controls"));
    Assert.Equal(1, Int("ControlMethod"));
    Assert.Equal("VERY LOW", Text("Label Quality"));
    Assert.Equal(0, Int("QualityLevel"));
    game.Do("click Button Quality");
    Assert.Equal("LOW", Text("Label Quality"));

    // A new run on the same prefs file must restore quality level 1 and the paused audio before
    // any click, and then the clicks toggle audio and controls back to ON and TOUCH.
    game.Restart("Main Menu");
    Assert.Equal(1, QualitySettings.GetQualityLevel());
    Assert.True(AudioListener.pause);
    game.Do("click Button Options", "click Button Audio", "click Button Controls");
    Assert.Equal("LOW", Text("Label Quality"));
    Assert.Equal("ON", Text("Label Audio"));
    Assert.False(AudioListener.pause);
    Assert.Equal("TOUCH", Text("Label Controls"));
  }

  [Fact]
  public void BeginGameShowsHelpOnceThenFadesToTheRound()
  {
    using var game = new Game("Main Menu");
    // The first Play shows Panel Help and records SeenHelp; the next Play starts a fade that is
    // still in Main Menu at 0.9 s and has loaded Game Scene by 1.1 s.
    game.Do("click Button Play");
    Assert.Equal(new[] { "Panel Help" }, Panels);
    Assert.Equal(1, Int("SeenHelp"));
    game.Do("click Button Play", "wait 0.9");
    Assert.Equal("Main Menu", Engine.SceneName);
    game.Do("wait 0.2");
    Assert.Equal("Game Scene", Engine.SceneName);
  }

  [Fact]
  public void QuitEndsTheProgram()
  {
    using var game = new Game("Main Menu");
    game.Do("click Button Quit");
    Assert.True(Engine.QuitRequested);
  }

  /// <summary>
  /// Both overrides report success, so the no-ads purchase and its restore can be checked without a
  /// real store.
  /// </summary>
  private class PaidBilling : Billing
  {
    public override bool Purchase(string product) => true;

    public override bool Restore(string product) => true;
  }

  [Fact]
  public void UnpaidBillingKeepsTheAds()
  {
    using var game = new Game("Main Menu");
    game.Do("click Button No Ads", "click Button Restore");
    Assert.Equal(0, Int("NoAds"));
    // With the default billing service neither button sets NoAds, and the No Ads button stays.
    Assert.NotNull(Find("Button No Ads"));
  }

  [Theory]
  [InlineData("Button No Ads")]
  [InlineData("Button Restore")]
  public void PaidBillingRemovesTheAds(string button)
  {
    Billing.Service = new PaidBilling();
    try
    {
      using var game = new Game("Main Menu");
      game.Do("click " + button);
      Assert.Equal(1, Int("NoAds"));
      Assert.Null(Find("Button No Ads"));
      // After a new run and a short wait the button must stay gone, so the saved NoAds flag
      // decides its removal at start.
      game.Restart("Main Menu");
      game.Do("wait 0.1");
      Assert.Null(Find("Button No Ads"));
    }
    finally
    {
      Billing.Service = new Billing();
    }
  }

  [Fact]
  public void PaidBillingRemovesTheAdsAtGameOver()
  {
    Billing.Service = new PaidBilling();
    try
    {
      using var game = new Game("Game Scene");
      // One second left ends the round after the next wait, which brings up the game-over screen
      // that holds its own No Ads button.
      Get<GameManager>("Game Manager").SecondsLeft = 1;
      game.Do("wait 1", "click Button No Ads");
      Assert.Equal(1, Int("NoAds"));
      Assert.Null(Find("Button No Ads"));
    }
    finally
    {
      Billing.Service = new Billing();
    }
  }
}
