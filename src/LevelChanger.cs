/*
 * Starts a one-way scene change: FadeToLevel stores the scene name and fires the FadeOut trigger,
 * and OnFadeComplete loads that scene when it is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelChanger : MonoBehaviour
{
  [SerializeField]
  private Animator animator;

  private string levelToLoad;
  private bool transitioning;

  // Update is called once per frame
  void Update()
  {
  }

  public void FadeToLevel(string levelName)
  {
    // Once a transition starts, later calls are ignored, so the first requested scene wins.
    if (transitioning)
      return;
    
    transitioning = true;
    levelToLoad = levelName;
    animator.SetTrigger("FadeOut");
  }

  public void OnFadeComplete()
  {
    SceneManager.LoadScene(levelToLoad);
  }
}
