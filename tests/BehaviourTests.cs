/*
 * Drives the menu, wheel and round scenes through the Game harness and checks four behaviours:
 * hovering a menu button moves the event system's selection to it, the wheel's radial countdown
 * drains before its wait label goes, the round's 16 walkers get varied scale and yaw, and the menu
 * avatar keeps turning.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

public class BehaviourTests
{
  [Fact]
  public void HoveringAButtonSelectsIt()
  {
    using var game = new Game("Main Menu");
    game.Do("wait 0.2", "hover Button Options");
    Assert.Equal("Button Options", Selected);
  }

  [Fact]
  public void RadialCountdownDrainsThenNotifies()
  {
    using var game = new Game("Wheel");
    game.Do("click Button Spin", "wait 1.5");
    // The third argument is a precision of one decimal place, so after 1.5 s the fill must round
    // to 0.5; at 3.1 s in all, the wait label must be gone.
    Assert.Equal(0.5f, Get<Image>("Countdown").fillAmount, 1);
    Assert.NotNull(Find("Label Wait"));
    game.Do("wait 1.6");
    Assert.Null(Find("Label Wait"));
  }

  [Fact]
  public void WalkersVaryInSizeAndTurn()
  {
    using var game = new Game("Game Scene");
    var walkers = Enumerable.Range(1, 16).Select(i => Find($"Walker {i}").transform).ToArray();
    Assert.All(walkers, w => Assert.InRange(w.localScale.x, 0.75f, 1.25f));
    // Range checks alone would pass with every walker the same size, so at least two distinct
    // scales and two distinct whole-degree yaws are also required.
    Assert.True(walkers.Select(w => w.localScale.x).Distinct().Count() > 1);
    Assert.True(walkers.Select(w => Mathf.RoundToInt(w.eulerAngles.y)).Distinct().Count() > 1);
  }

  [Fact]
  public void MenuAvatarTurnsContinuously()
  {
    using var game = new Game("Main Menu");
    game.Do("wait 1");
    Assert.InRange(Find("Avatar Stand").transform.eulerAngles.y, 58, 62);
  }
}
