using UnityEngine;
using UnityEngine.AI;

public class asilialenanimenabled : MonoBehaviour
{

    public AudioClip alenses;
    AudioSource audioSource;
   
    public GameObject yoket;

   public LayerMask ly4;
    void Start()
    {
        // This object must also carry the AudioSource used below.
        audioSource = GetComponent<AudioSource>();
        
    }

    void Update()
    {


        

    }
    private void OnTriggerStay(Collider col)
    {{
            RaycastHit hit;
            Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
            if (Physics.Raycast(ray, out hit,  ly4 ) && hit.collider.tag == "aln" && col.gameObject.tag == "sndl" && Input.GetButtonDown("D"))
            {
               // Needs an active object named alenasili with an Animator, or this line throws.
               GameObject.Find("alenasili").GetComponent<Animator>().enabled = true;
                audioSource.PlayOneShot(alenses, 1);
                
                Destroy(yoket);
            }
        }
    }
}
