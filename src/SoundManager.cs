/*
 * Plays game sound effects through one AudioSource and sets the pitch back to 1 for the countdown
 * tick and the boost.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
  [SerializeField]
  private AudioClip followerGain;
  [SerializeField]
  private AudioClip followerLose;
  [SerializeField]
  private AudioClip countdownTick;
  [SerializeField]
  private AudioClip boost;
  private AudioSource audio;
  private System.DateTime lastAudio;

  // Start is called before the first frame update
  void Start()
  {
    audio = GetComponent<AudioSource>();
  }

  // Update is called once per frame
  void Update()
  {
  }

  public void PlayFollower(bool gain)
  {
    if (audio.isPlaying)
    {
      // A follower sound is dropped if the source is still playing and the last one started under
      // 250 ms ago; for example, a call 100 ms after the previous one is skipped.
      if ((System.DateTime.Now - lastAudio).TotalMilliseconds < 250)
      {
        return;
      }
    }

    if (gain)
    {
      // Gain sounds get a random pitch from 1 to 1.5; lose sounds keep whatever pitch was last
      // set.
      audio.pitch = Random.Range(1f, 1.5f);
    }

    audio.PlayOneShot(gain ? followerGain : followerLose);

    lastAudio = System.DateTime.Now;
  }

  public void PlayCountdownTick()
  {
    audio.pitch = 1;
    audio.PlayOneShot(countdownTick);
  }

  public void PlayBoost()
  {
    audio.pitch = 1;
    audio.PlayOneShot(boost);
  }
}
