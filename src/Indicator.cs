/*
 * Keeps an indicator for a target runner at the screen edge, showing its score and team colour.
 * Each frame the target is projected to screen space. The container shows only when the target is
 * off screen, within a screen height of the centre and has a positive score. The position is then
 * clamped inside the screen with a one-twentieth margin.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Indicator : MonoBehaviour
{
  [SerializeField]
  private Transform target;
  [SerializeField]
  private GameObject container;
  [SerializeField]
  private Image colourCircle;
  [SerializeField]
  private TextMeshProUGUI labelScore;

  private Runner runner;
  private Transform player;

  /// <summary>
  /// Pixel radius around the screen centre, taken from Screen.height when the component is created.
  /// </summary>
  private float maxDistance = Screen.height;

  // Start is called before the first frame update
  void Start()
  {
    runner = target.gameObject.GetComponent<Runner>();
    player = GameObject.Find("Player").transform;
    // The team colour is read 0.1 s after Start rather than in Start itself.
    Invoke("SetColour", 0.1f);
  }

  private void SetColour()
  {
    colourCircle.color = runner.TeamColour;
  }

  // Update is called once per frame
  void Update()
  {
    labelScore.text = runner.score.ToString();

    Vector3 screenPos = Camera.main.WorldToScreenPoint(target.position);
    float distance = Vector3.Distance(screenPos, new Vector3(Screen.width / 2, Screen.height / 2));
    container.SetActive(!IsOnScreen(screenPos) && distance < maxDistance && runner.score > 0);

    float xBuffer = Screen.width / 20;
    float yBuffer = Screen.height / 20;

    // A negative z means the target is behind the camera, so the whole vector is negated before
    // the edge clamps.
    if (screenPos.z < 0)
    {
      screenPos *= -1;
    }

    // Example at 1920x1080: x = -300 becomes 96, which is 1920 / 20.
    if (screenPos.x < 0)
    {
      screenPos = new Vector3(xBuffer, screenPos.y, screenPos.z);
    }
    if (screenPos.x > Screen.width)
    {
      screenPos = new Vector3(Screen.width - xBuffer, screenPos.y, screenPos.z);
    }
    if (screenPos.y < 0)
    {
      screenPos = new Vector3(screenPos.x, yBuffer, screenPos.z);
    }
    if (screenPos.y > Screen.height)
    {
      screenPos = new Vector3(screenPos.x, Screen.height - yBuffer, screenPos.z);
    }

    transform.position = screenPos;
  }

  private bool IsOnScreen(Vector3 input)
  {
    return !(input.x > Screen.width || input.x < 0 || input.y > Screen.height || input.y < 0);
  }
}
