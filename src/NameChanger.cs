/*
 * Edits the stored player name. Start fills the field from PlayerPrefs, and AcceptName saves the
 * name and loads the main menu. AcceptName runs from a button or from Return, Escape, or joystick
 * button 0 or 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class NameChanger : MonoBehaviour
{

  [SerializeField]
  private TMP_InputField inputName;

  // Start is called before the first frame update
  void Start()
  {
    if (PlayerPrefs.GetString("PlayerName") == "")
    {
      inputName.text = "Player";
    }
    else
    {
      inputName.text = PlayerPrefs.GetString("PlayerName");
    }
  }

  // Update is called once per frame
  void Update()
  {
    if (Input.GetKeyDown(KeyCode.Return) ||
      Input.GetKeyDown(KeyCode.Escape) ||
      Input.GetKeyDown(KeyCode.JoystickButton1) ||
      Input.GetKeyDown(KeyCode.JoystickButton0))
    {
      AcceptName();
    }
  }

  public void AcceptName()
  {
    string newName = inputName.text;
    // An empty field is saved as Player, the same default that is shown when no name is stored.
    if (newName == "")
    {
      newName = "Player";
    }
    PlayerPrefs.SetString("PlayerName", newName);
    SceneManager.LoadScene("Main Menu");
  }
}
