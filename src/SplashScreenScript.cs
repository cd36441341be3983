/*
 * Waits WaitTime seconds after Start, then loads the scene named by SkipScene.
 */
using UnityEngine;

public class SplashScreenScript : MonoBehaviour
{
  public string[] AdScenes;
  //Skip Scene 
  public string SkipScene = "Main Menu";
  public int WaitTime = 6;

  void Start()
  {
    Invoke("NextScene", WaitTime);
  }

  public void NextScene()
  {
    Application.LoadLevel(SkipScene);
  }
}
