using UnityEngine;

/// <summary>
/// A walker. While it is tagged "Walker" it is free for any runner to scare; once it has a master it
/// follows that runner for the rest of the round.
/// </summary>
public class Follower : MonoBehaviour
{
  public GameObject Master;

  [SerializeField]
  private float speed = 9f;
  [SerializeField]
  private float followDistance = 1.5f;

  public void SetMaster(GameObject master, bool controllable)
  {
    Master = master;
    gameObject.tag = "Untagged";
  }

  void Update()
  {
    if (Master == null)
    {
      return;
    }

    var offset = Master.transform.position - transform.position;
    offset.y = 0;
    var distance = offset.magnitude;
    if (distance > followDistance)
    {
      transform.position += offset.normalized * Mathf.Min(speed * Time.deltaTime, distance - followDistance);
    }
  }
}
