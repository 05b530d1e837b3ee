/*
 * Runs a one-time scripted scare when the centre of the player's view rests on a collider tagged
 * yrtk while a collider tagged cikcik stays in this trigger. It starts several scene animators and
 * plays sounds on a timed schedule. It removes fk at once and obj shortly after.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.AI;

public class anim : MonoBehaviour
{
    public AudioClip tikirti;
    public AudioClip kosus;
    public AudioClip yebak;
    public AudioClip nihaha;

    AudioSource audioSource;

    Animator anm;
    public GameObject obj;
    public GameObject fk;
    public LayerMask ly2;
    bool bakti;
    // Use this for initialization

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void Awake()
    {
        anm = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    //Küçülme
    void OnTriggerStay(Collider col)
    {
        RaycastHit hit;
        // Viewport (0.5, 0.5) is the centre of the main camera's view, so the ray follows where
        // the player looks.
        Ray bak = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));

        // bakti is set on the first pass, so the whole timeline is scheduled once.
        if (Physics.Raycast(bak, out hit, Mathf.Infinity, ly2)&& hit.collider.tag == "yrtk" && col.gameObject.tag == "cikcik" && !bakti)
        {
            bakti = true;
            GameObject.Find("camera").GetComponent<Animator>().enabled = true;
            GameObject.Find("crawler").GetComponent<Animator>().enabled = true;
            GameObject.Find("re").GetComponent<Animator>().enabled = true;
            GameObject.Find("re").GetComponent<Animation>().enabled = true;

            // Delays count from this trigger step: the running sound plays at 1.2 s, the second
            // clip at 2.9 s, obj is destroyed at 2.99 s, the last clip plays at 5.5 s, and the
            // camera animator is turned off again at 10 s.
            Invoke("geber", 2.99f);

            Invoke("egele", 10f);
            Invoke("kosusınv", 1.2f);
            
            Invoke("yebaksek", 2.9f);
            Invoke("cadi", 5.5f);

            audioSource.PlayOneShot(tikirti, 10f);
            Destroy(fk);
        }
    }
    void geber()
    {

        Destroy(obj);
    }

    void egele()
    {
        GameObject.Find("camera").GetComponent<Animator>().enabled = false;
    }
    void kosusınv()
    {
        audioSource.PlayOneShot(kosus, 0.7f);
    }
    void yebaksek()
    {
        audioSource.PlayOneShot(yebak, 0.7f);
    }
    void cadi()
    {
        audioSource.PlayOneShot(nihaha, 0.7f);

    }
}
