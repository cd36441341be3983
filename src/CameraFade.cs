using UnityEngine;

public class CameraFade : MonoBehaviour
{
  public Color FillColour;
  public bool MatchCameraColour;
  public bool In = true;
  public float FadeInDuration = 2;
  public float FadeOutDuration = 0.5f;
  public int FadeOutWait;

  private GUIStyle m_BackgroundStyle = new GUIStyle();        // Style for background texture
  private Color m_CurrentScreenOverlayColor = new Color(0f, 0f, 0f, 0f);  // default starting color: black and fully transparent
  private Color m_TargetScreenOverlayColor = new Color(0f, 0f, 0f, 0f);   // default target color: black and fully transparent
  private Color m_DeltaColor = new Color(0f, 0f, 0f, 0f);                 // the delta-color is basically the "speed / second" at which the current color should change
  private int m_FadeGUIDepth = -1000;                                     // make sure this texture is drawn on top of everything
  private Texture2D m_FadeTexture;

  void Awake()
  {
    Time.timeScale = 1;

    m_CurrentScreenOverlayColor = new Color(0f, 0f, 0f, 0f);
    m_TargetScreenOverlayColor = new Color(0f, 0f, 0f, 0f);
    m_DeltaColor = new Color(0f, 0f, 0f, 0f);

    m_FadeGUIDepth = -1000;

    // Create a texture that will be drawn over the screen
    m_FadeTexture = new Texture2D(1, 1);
    // Set the background style to have this texture.
    m_BackgroundStyle.normal.background = m_FadeTexture;
    // Set its current color to be invisible.
    SetScreenOverlayColor(m_CurrentScreenOverlayColor);
  }

  void Start()
  {
    if (MatchCameraColour)
    {
      FillColour = Camera.main.backgroundColor;
    }

    if (In)
    {
      FadeIn();
    }
    else
    {
      Invoke("FadeOut", FadeOutWait);
    }
  }

  public void FadeIn()
  {
    // set the color to the starting color:
    SetScreenOverlayColor(FillColour);
    // fade from the fill colour to clear
    StartFade(new Color(FillColour.r, FillColour.g, FillColour.b, 0f), FadeInDuration);
  }

  public void FadeOut()
  {
    // set the color to the starting color:
    SetScreenOverlayColor(new Color(FillColour.r, FillColour.g, FillColour.b, 0f));
    // fade from clear to the fill colour
    StartFade(FillColour, FadeOutDuration);
  }

  // This function is called once per GUI-frame (not once per Update()-frame).
  void OnGUI()
  {
    // if the screen overlay's color isn't at its target color, then do the gradual fade.
    if (m_CurrentScreenOverlayColor != m_TargetScreenOverlayColor && Event.current.type == EventType.Repaint)
    {
      // check if the difference between the current color and the target color is very small.
      // only then we set the current color to the target color, and stop fading.
      // else, we would keep fading the color for very little values, also known as asymptotic interpolation.

      if (Mathf.Abs(m_CurrentScreenOverlayColor.a - m_TargetScreenOverlayColor.a) < Mathf.Abs(m_DeltaColor.a) * Time.deltaTime)
      {
        // we set the current color to the target color:
        m_CurrentScreenOverlayColor = m_TargetScreenOverlayColor;
        SetScreenOverlayColor(m_CurrentScreenOverlayColor);
        // and then we stop fading by resetting the delta color:
        m_DeltaColor = new Color(0f, 0f, 0f, 0f);
      }
      else
      {
        // fade gradually from the current to the target color:
        SetScreenOverlayColor(m_CurrentScreenOverlayColor + m_DeltaColor * Time.deltaTime);
      }
    }

    // only draw the texture when the alpha value is greater than 0:
    if (m_CurrentScreenOverlayColor.a > 0)
    {
      GUI.depth = m_FadeGUIDepth;

      // draw the texture to fit the entire screen area
      GUI.Label(new Rect(-10, -10, Screen.width + 10, Screen.height + 10), m_FadeTexture, m_BackgroundStyle);
    }
  }

  // Set the color of the screen overlay instantaneously
  public void SetScreenOverlayColor(Color newScreenOverlayColor)
  {
    m_CurrentScreenOverlayColor = newScreenOverlayColor;
    m_FadeTexture.SetPixel(0, 0, m_CurrentScreenOverlayColor);
    m_FadeTexture.Apply();
  }

  // Fade the screen from the current screen overlay color to the target color in fadeDuration.
  // Pass in a target color of alpha = 0 to clear the screen and alpha = 1 to cover it.
  public void StartFade(Color newScreenOverlayColor, float fadeDuration)
  {
    if (fadeDuration <= 0.0f)
    {
      // apparently we don't want to fade, but to instantaneously change color:
      SetScreenOverlayColor(newScreenOverlayColor);
      return;
    }

    // otherwise, we set the target color.
    m_TargetScreenOverlayColor = newScreenOverlayColor;
    // and then calculate the delta color that is used in OnGUI() to gradually change the color.
    m_DeltaColor = (m_TargetScreenOverlayColor - m_CurrentScreenOverlayColor) / fadeDuration;
  }
}
