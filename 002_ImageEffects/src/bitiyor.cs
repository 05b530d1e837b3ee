using UnityEngine;

public class bitiyor : MonoBehaviour
{
    public bool ggeasy;
    public bool tr;
    public AudioClip gicirti;
    private AudioSource aud;
    // Start is called before the first frame update
    void Start()
    {
        aud = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerStay(Collider trig)
    {
        if (trig.gameObject.tag == "yakalandin"&& ggeasy==true)
        {
            // Stay fires every physics step, so this check stops the creak from restacking.
            if (aud.isPlaying == false)
            {
                aud.PlayOneShot(gicirti, 1);
            }

            // Also queued each step; the earliest call loads Lgame after two seconds.
            Invoke("devamet", 2);
        }
    }

    private void devamet()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Lgame");
    }
}
