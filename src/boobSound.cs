/*
 * Plays the boom clip once on start, then destroys its object when elapsed time exceeds time.
 */
using UnityEngine;

public class boobSound : MonoBehaviour {

    AudioSource Sound;
    public AudioClip boom;

    public float i;
    public float time;

    void Start()
    {
        Sound = GetComponent<AudioSource>();
        Sound.clip = boom;
        Sound.Play();
    }

    void Update()
    {
        // i counts seconds, so time 2 destroys the object just over 2 s later.
        i += 1 * Time.deltaTime;

        if (i > time)

          
        {
            Destroy(gameObject);
        }
    }
}
