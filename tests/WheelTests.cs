/*
 * Checks the reward wheel. With CanSpin=1 a spin uses up the flag, hides Spin and Pass, and lands
 * on a segment whose reward is shown. Without the flag a click shows only a wait, and Pass leaves
 * for the round. Claim pays the reward a single time before fading to Game Scene, and Spin Again
 * without a claim goes back to the wheel. Tests fix the outcome by writing WonReward after the
 * spin has stopped.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class WheelTests
{
  private static WheelOfFortune Wheel => Get<WheelOfFortune>("Wheel");

  [Fact]
  public void SpinStopsOnASegmentAndShowsItsReward()
  {
    using var game = new Game("Wheel", "CanSpin=1");
    Assert.Equal("SPIN", Text("Label Spin"));
    Assert.Equal("wheel", Get<Image>("Icon Spin").sprite.name);
    game.Do("click Button Spin");
    Assert.Equal(0, Int("CanSpin"));
    Assert.Null(Find("Button Spin"));
    Assert.Null(Find("Button Pass"));
    game.Do("wait 13");
    Assert.Equal(new[] { "Panel Reward" }, Panels);
    Assert.NotEqual(Reward.NONE, Wheel.WonReward);
    Assert.Equal("reward_" + Wheel.WonReward.ToString().ToLower(), Get<Image>("Image Reward").sprite.name);
    // The wheel has eight 45-degree segments: the z angle over 45, rounded, picks one, and modulo
    // 8 folds 360 back to segment 0; an angle of 100 gives 2.22, so segment 2.
    var segment = Mathf.RoundToInt(Find("Wheel").transform.eulerAngles.z / 45) % 8;
    Assert.Equal(Get<Image>("Image Reward").sprite, Get<Image>($"Segment {segment}").sprite);
    // At least 20 tick sounds must have played on the wheel's audio source during the 13-second
    // spin.
    Assert.True(Engine.Played(Get<AudioSource>("Wheel")).Count(c => c.name == "tick") >= 20);
  }

  [Theory]
  [InlineData(Reward.GEM5, "Gems", 15)]
  [InlineData(Reward.GEM10, "Gems", 20)]
  [InlineData(Reward.GEM25, "Gems", 35)]
  [InlineData(Reward.GEM50, "Gems", 60)]
  [InlineData(Reward.GEM100, "Gems", 110)]
  [InlineData(Reward.HAT_PARTY_RED, "HatUnlocked9", 1)]
  [InlineData(Reward.HAT_PARTY_GREEN, "HatUnlocked10", 1)]
  [InlineData(Reward.HAT_PARTY_BLUE, "HatUnlocked11", 1)]
  [InlineData(Reward.HAT_CAP_RED, "HatUnlocked12", 1)]
  [InlineData(Reward.HAT_CAP_GREEN, "HatUnlocked13", 1)]
  [InlineData(Reward.HAT_CAP_BLUE, "HatUnlocked14", 1)]
  public void ClaimPaysTheRewardOnceAndFadesToTheRound(Reward reward, string key, int expected)
  {
    using var game = new Game("Wheel", "Gems=10;CanSpin=1");
    game.Do("click Button Spin", "wait 13");
    // WonReward is overwritten after the spin stops, so the Claim that follows pays the reward
    // named in the test data.
    Wheel.WonReward = reward;
    game.Do("click Button Claim", "click Button Claim", "click Button Spin Again");
    // Claim is clicked twice and the reward is paid once: 10 gems plus GEM5 give 15, not 20. Spin
    // Again after a claim leaves Panel Reward showing.
    Assert.Equal(expected, Int(key));
    Assert.Equal(new[] { "Panel Reward" }, Panels);
    game.Do("wait 1");
    Assert.Equal("Game Scene", Engine.SceneName);
    Assert.Equal(expected, Int(key));
  }

  [Fact]
  public void WithoutASpinTheWheelOnlyShowsTheWait()
  {
    using var game = new Game("Wheel");
    Assert.Equal("FREE SPIN", Text("Label Spin"));
    Assert.Equal("movie", Get<Image>("Icon Spin").sprite.name);
    Assert.NotNull(Find("Label Help"));
    game.Do("click Button Spin");
    Assert.NotNull(Find("Label Wait"));
    Assert.NotNull(Find("Button Pass"));
    Assert.Null(Find("Label Help"));
    game.Do("wait 13");
    Assert.Equal(new[] { "Panel Wheel" }, Panels);
    Assert.Equal(Reward.NONE, Wheel.WonReward);
    game.Do("click Button Pass", "wait 1");
    Assert.Equal("Game Scene", Engine.SceneName);
    Assert.Equal(0, Int("Gems"));
  }

  [Fact]
  public void PassLocksTheWheel()
  {
    using var game = new Game("Wheel", "CanSpin=1");
    game.Do("click Button Pass");
    // Spin is called directly after Pass, and CanSpin staying at 1 shows the spin was ignored.
    Wheel.Spin();
    Assert.Equal(1, Int("CanSpin"));
    game.Do("wait 1");
    Assert.Equal("Game Scene", Engine.SceneName);
  }

  [Fact]
  public void ReSpinReturnsToTheWheel()
  {
    using var game = new Game("Wheel", "CanSpin=1");
    game.Do("click Button Spin", "wait 13", "click Button Spin Again");
    Assert.Equal(new[] { "Panel Wheel" }, Panels);
    Assert.Equal(Reward.NONE, Wheel.WonReward);
    Assert.NotNull(Find("Button Spin"));
    // The first spin already used up CanSpin, so this second click takes the no-spin path and
    // shows the wait label.
    game.Do("click Button Spin");
    Assert.NotNull(Find("Label Wait"));
  }
}
