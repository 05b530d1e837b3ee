using UnityEngine;
using UnityEngine.AI;

public class asilialenanimenabled : MonoBehaviour
{

    public AudioClip alenses;
    AudioSource audioSource;
   
    public GameObject yoket;

   public LayerMask ly4;
    // D is read in Update, once a frame, and kept for the next physics step, as a frame may have
    // none and trigger messages come from physics steps.
    bool basti;
    bool basildi;
    void Start()
    {
        // This object must also carry the AudioSource used below.
        audioSource = GetComponent<AudioSource>();
        
    }

    void Update()
    {


        if (Input.GetButtonDown("D"))
        {
            basti = true;
        }

    }

    void FixedUpdate()
    {
        basildi = basti;
        basti = false;
    }
    private void OnTriggerStay(Collider col)
    {{
            RaycastHit hit;
            Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, ly4 ) && hit.collider.tag == "aln" && col.gameObject.tag == "sndl" && basildi)
            {
               // Needs an active object named alenasili with an Animator, or this line throws.
               GameObject.Find("alenasili").GetComponent<Animator>().enabled = true;
                audioSource.PlayOneShot(alenses, 1);
                
                Destroy(yoket);
            }
        }
    }
}
