/*
 * Hides a colour button's lock image when the UnlockManager reports its number unlocked for the
 * chosen category (team, wool or head). SetUp runs at Start and is public so it can be run again.
 * A locked result leaves the image untouched.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ColourButton : MonoBehaviour
{
  [SerializeField]
  private int myNumber;
  [SerializeField]
  private GameObject imageLock;
  [SerializeField]
  private ColourType type;

  void Start()
  {
    SetUp();
  }

  public void SetUp()
  {
    bool unlocked = false;
    switch (type)
    {
      case ColourType.Team:
        unlocked = UnlockManager.IsTeamColourUnlocked(myNumber);
        break;
      case ColourType.Wool:
        unlocked = UnlockManager.IsWoolColourUnlocked(myNumber);
        break;
      case ColourType.Head:
        unlocked = UnlockManager.IsHeadColourUnlocked(myNumber);
        break;
    }
    if (unlocked)
    {
      imageLock.SetActive(false);
    }
  }

  // Update is called once per frame
  void Update()
  {
  }
}
