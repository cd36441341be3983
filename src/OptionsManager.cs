/*
 * Backs an options menu with three settings: audio mute, control method and graphics quality. Each
 * setting is stored in PlayerPrefs and shown in a TextMeshPro label. Each public Toggle method
 * flips or advances its stored value, then calls the matching Update...Label method, which reads
 * the value back rather than keeping local state. Start must run first so that qualityNames is
 * filled before any quality toggle or label refresh indexes it.
 */
using System;
using TMPro;
using UnityEngine;

public class OptionsManager : MonoBehaviour
{
    public TextMeshProUGUI labelAudio;
    public TextMeshProUGUI labelControls;
    public TextMeshProUGUI labelQuality;

    string[] qualityNames;

    // Start is called before the first frame update
    void Start()
    {
        qualityNames = QualitySettings.names;
        // PlayerPrefs.GetInt returns 0 for a missing key, so the saved level is only reapplied
        // once ToggleQuality has set this flag.
        if (PlayerPrefs.GetInt("CustomQuality") == 1)
            QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("QualityLevel"), true);

        UpdateAudioLabel();
        UpdateControlsLabel();
        UpdateQualityLabel();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ToggleAudio()
    {
        //is audio on or off?
        if(PlayerPrefs.GetInt("MuteAudio") == 0)
        {
            //currently on
            PlayerPrefs.SetInt("MuteAudio", 1);
            AudioListener.pause = true;
        }
        else
        {
            //currently off
            PlayerPrefs.SetInt("MuteAudio", 0);
            AudioListener.pause = false;
        }

        UpdateAudioLabel();
    }

    void UpdateAudioLabel()
    {
        // A MuteAudio key that was never saved reads as 0, so the label shows ON by default.
        if (PlayerPrefs.GetInt("MuteAudio") == 0)
            labelAudio.text = "ON";
        else
            labelAudio.text = "OFF";
    }

    public void ToggleControls()
    {
        //touch or follow?
        if (PlayerPrefs.GetInt("ControlMethod") == 0)
        {
            //currently touch
            PlayerPrefs.SetInt("ControlMethod", 1);
        }
        else
        {
            //currently follow
            PlayerPrefs.SetInt("ControlMethod", 0);
        }

        UpdateControlsLabel();
    }

    void UpdateControlsLabel()
    {
        if (PlayerPrefs.GetInt("ControlMethod") == 0)
            labelControls.text = "TOUCH";
        else
            labelControls.text = "FOLLOW";
    }

    public void ToggleQuality()
    {
        int currentQuality = QualitySettings.GetQualityLevel();
        currentQuality++;
        // Wraps past the last level back to the first; with six quality names, level 5 becomes 6
        // and is reset to 0.
        if (currentQuality >= qualityNames.Length)
            currentQuality = 0;

        QualitySettings.SetQualityLevel(currentQuality, true);
        PlayerPrefs.SetInt("CustomQuality", 1);
        PlayerPrefs.SetInt("QualityLevel", currentQuality);
        UpdateQualityLabel();
    }

    void UpdateQualityLabel()
    { 
        labelQuality.text = string.Format("{0}", qualityNames[QualitySettings.GetQualityLevel()].ToUpper());
    }
}
