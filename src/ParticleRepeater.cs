using UnityEngine;
using System;

public class ParticleRepeater : MonoBehaviour
{
    [SerializeField]
    float intervalSeconds = 1;

    ParticleSystem particles;
    private DateTime lastPlay;

    // Start is called before the first frame update
    void Start()
    {
        particles = GetComponent<ParticleSystem>();
    }

    // Update is called once per frame
    void Update()
    {
        if ((DateTime.Now - lastPlay).TotalMilliseconds > intervalSeconds * 1000f)
        {
            lastPlay = DateTime.Now;
            particles.Play();
        }
    }

    public void KillMe()
    {
        Destroy(gameObject);
    }
}
