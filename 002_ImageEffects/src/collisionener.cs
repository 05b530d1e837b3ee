/*
 * Plays the impact clip when a collider tagged Player or pet enters this trigger, skipping it
 * while the AudioSource is still playing so overlapping entries do not stack the sound.
 */
using UnityEngine;

    [RequireComponent(typeof(AudioSource))]
    public class collisionener : MonoBehaviour
    {
        public AudioClip impact;
        AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider trig)
        {

        if (trig.gameObject.tag == "Player" || trig.gameObject.tag == "pet")
        {
            if (!audioSource.isPlaying)
            {
                audioSource.PlayOneShot(impact, 1f);
            }
        }
        }





    }
