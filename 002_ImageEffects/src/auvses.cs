using UnityEngine;

public class auvses : MonoBehaviour
{
    public AudioClip sescikart;
    AudioSource audioSource;
    public GameObject yoket;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The isPlaying check keeps repeat entries from restarting the sound. yoket is removed 5 s
    /// after the sound starts.
    /// </summary>
    void OnTriggerEnter (Collider trig)
    {
        if (trig.gameObject.tag=="Player")
        {
            if (audioSource.isPlaying==false)
            {
                audioSource.PlayOneShot(sescikart,1.0f);
                Invoke("sil",5f);
            }
        }

    }

    void sil()
    {
        Destroy(yoket);
    }
}
