using UnityEngine;
using UnityEngine.UI;

public class RadialCountdown : MonoBehaviour
{ //The component needs to be used on the Image with image type set to Filled
  //The Fill Method needs to be set to Radial 360
  [SerializeField]
  private float timeToActivate = 1f;
  [SerializeField]
  private GameObject notifyObject;
  [SerializeField]
  private string notifyMethod;

  private float time;

  // Start is called before the first frame update
  void Start()
  {
  }

  // Update is called once per frame
  void Update()
  {
    time += Time.deltaTime;

    if (time <= timeToActivate)
    {
      float timePercent = time / timeToActivate;
      GetComponent<Image>().fillAmount = 1 - timePercent;
    }
    else
    {
      notifyObject.SendMessage(notifyMethod);
      enabled = false;
    }

  }

}
