/*
 * Spins an eight-segment wheel in fixed notches that gradually slow down, then snaps the angle to
 * a multiple of 45 and maps it to a segment. One second later it hands that segment's reward to
 * WheelManager. Start fills the segments at random from possibleRewards, so repeats are allowed.
 * The PlayerPrefs flag "CanSpin" allows one real spin, and coroutineAllowed blocks overlapping
 * spins until ReSpin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[RequireComponent(typeof(AudioSource))]
public class WheelOfFortune : MonoBehaviour
{
  // Values to adjust
  [SerializeField] float notchDurationStart = 0.1f;     // How fast the wheel spins at start
  [SerializeField] float notchDurationEnd = 0.4f;       // How fast the wheel spins at end
  [SerializeField] int spinLengthMin = 20;              // How many times the wheel rotates for the shortest spin (fractions of 45)
  [SerializeField] int spinLengthMax = 30;              // How many times the wheel rotates for the longest spin (fractions of 45)
  [SerializeField] float rotateAmount = 6.125f;         // How far to rotate with each segment
  private bool coroutineAllowed = true;
  /// <summary>
  /// Holds -99 until a spin has finished.
  /// </summary>
  private int winSegment = -99;

  [SerializeField] private Transform wheelTransform;
  [SerializeField] private AudioClip audioTick;
  [SerializeField] private Reward[] possibleRewards; // 8 slots, random selection from list
  private Reward[] rewards;

  [SerializeField] Image[] rewardImages;

  private int spinLength;               // How many times the wheel will spin
  private float timeInterval;
  private int finalAngle;               // Where the wheel will stop
  private AudioSource audioSource;

  private WheelManager wheelManager;

  public Reward WonReward;

  void Start()
  {
    if (wheelTransform == null)
    {
      wheelTransform = transform;
    }

    wheelManager = GameObject.Find("Wheel Manager").GetComponent<WheelManager>();
    audioSource = GetComponent<AudioSource>();

    AssignRewards();
    SetRewardImages();
  }

  void AssignRewards()
  {
    rewards = new Reward[8];

    for (var i = 0; i < rewards.Length; i++)
    {
      // The int overload of Random.Range excludes its maximum, so every index from 0 to Length - 1
      // can be drawn.
      rewards[i] = possibleRewards[Random.Range(0, possibleRewards.Length)];
    }
  }

  void SetRewardImages()
  {
    // Each image maps to the reward with the same index; more than eight images would index past
    // rewards and throw.
    for (var i = 0; i < rewardImages.Length; i++)
    {
      rewardImages[i].sprite = wheelManager.GetRewardSprite(rewards[i]);
    }
  }

  void Update()
  {
  }

  public void Spin()
  {
    if (!coroutineAllowed) return;

    if (PlayerPrefs.GetInt("CanSpin") == 1)
    {
      StartCoroutine(Spinning());
    }
    else
    {
      wheelManager.ShowWait();
    }

    // Cleared on every attempt, even one that showed the wait label, so the next attempt also
    // waits until the flag is set to 1 again.
    PlayerPrefs.SetInt("CanSpin", 0);
  }

  public void LockWheel()
  {
    coroutineAllowed = false;
  }

  public void ReSpin()
  {
    WonReward = Reward.NONE;
    coroutineAllowed = true;
  }

  IEnumerator Spinning()
  {
    coroutineAllowed = false;

    // The int overload excludes the maximum, so the default 20 and 30 give 20 to 29 notches.
    spinLength = Random.Range(spinLengthMin, spinLengthMax);
    timeInterval = notchDurationStart;

    for (var i = 0; i < spinLength; i++)
    {
      wheelTransform.Rotate(0, 0, rotateAmount);

      // At i = 0 the weight is 0 and the interval stays 0.1. Later steps move it part way toward
      // 0.4, with the weight staying below 0.25, so the ticks slow gradually.
      timeInterval = Mathf.SmoothStep(timeInterval, notchDurationEnd, (float)i / spinLength / 4);
      audioSource.PlayOneShot(audioTick);
      yield return new WaitForSeconds(timeInterval);
    }

    // If the rounded angle is not a multiple of half a notch, one extra notch is turned before
    // snapping.
    if (Mathf.RoundToInt(wheelTransform.eulerAngles.z) % (rotateAmount / 2) != 0)
    {
      wheelTransform.Rotate(0, 0, rotateAmount);
      audioSource.PlayOneShot(audioTick);
    }

    // Rounds to the nearest 45 degrees: 98 gives 98 / 45 = 2.18, which rounds to 2, so 90 and
    // segment 2. Angles near 360 round to 360, which maps to segment 0 like 0.
    finalAngle = Mathf.RoundToInt(wheelTransform.eulerAngles.z / 45) * 45;

    switch (finalAngle)
    {
      case 0:
      case 360:
        winSegment = 0;
        break;

      case 45:
        winSegment = 1;
        break;

      case 90:
        winSegment = 2;
        break;

      case 135:
        winSegment = 3;
        break;

      case 180:
        winSegment = 4;
        break;

      case 225:
        winSegment = 5;
        break;

      case 270:
        winSegment = 6;
        break;

      case 315:
        winSegment = 7;
        break;
    }

    print("YOU WIN " + winSegment + " (" + finalAngle + ")");
    // WonReward keeps its old value, NONE after ReSpin, until GiveReward runs one second later.
    Invoke(nameof(GiveReward), 1f);
  }

  void GiveReward()
  {
    WonReward = rewards[winSegment];
    wheelManager.ShowPanelReward(WonReward);
  }
}
