/*
 * Puts the player into a hiding spot and takes them back out, on a press of D. While the player's
 * trigger stays in a collider tagged "donu3" and a ray from the centre of the main camera hits an
 * object tagged "dolap3" on the dolaplayer3 layers, a press swaps the first camera pair for the
 * second. The same press also turns off movement and input, hides some renderers, sets flags on
 * other objects and plays a clip. A press while düicerde is true undoes all of this. düicerde only
 * changes one second later, through Invoke.
 */
using UnityEngine;

public class dolap3 : MonoBehaviour
{
    public LayerMask dolaplayer3;

    public Camera dücamera1l;
    public Camera dücamera2l;

    public Camera dücamera1r;
    public Camera dücamera2r;

    public bool düicerde;

    public AudioClip ses;
    private AudioSource audioSource;

    public GameObject aktive;
    public GameObject aktive2;
    public GameObject fl;
    // D is read in Update, once a frame, and kept for the next physics step, as a frame may have
    // none and trigger messages come from physics steps.
    bool basti;
    bool basildi;
    // Start is called before the first frame update
    void Start()
    {
        // The first camera pair (l and r) starts active, and the second pair is only turned on
        // once the player is inside.
        dücamera1l.enabled = true;
        dücamera1r.enabled = true;

        dücamera2l.enabled = false;
        dücamera2r.enabled = false;

        audioSource= GetComponent<AudioSource>();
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
        // This makes basildi true for exactly one physics step. For example, D pressed in a frame
        // sets basti; the next FixedUpdate copies it and clears basti, so the step after that sees
        // false again.
        basildi = basti;
        basti = false;
    }

    private void OnTriggerStay(Collider col)
    {
        if (col.tag == "donu3")
        {
            RaycastHit hit;

            // The point (0.5, 0.5) in viewport space is the centre of the screen, so only an
            // object the player is looking at counts.
            Ray ray3 = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));

            if (Physics.Raycast(ray3, out hit, Mathf.Infinity, dolaplayer3))
            {
                if (hit.collider.tag == "dolap3")
                {
                    if (basildi)
                    {
                        if (düicerde == false)
                        {
                            GameObject.Find("Player").GetComponent<feneryak>().ngtt = true;
                            GameObject.Find("isiklariaktifyap").GetComponent<isikcalistir>().etkin = true;
                            GameObject.Find("kol").GetComponent<SkinnedMeshRenderer>().enabled = false;

                            fl.GetComponent<MeshRenderer>().enabled = false;

                            GameObject.FindWithTag("kemkem").GetComponent<comel>().ind = true;
                            GameObject.FindWithTag("kemkem").GetComponent<UserInput>().enabled = false;

                            GameObject.Find("Player").GetComponent<hareket>().enabled = false;
                            dücamera1r.enabled = false;
                            dücamera1l.enabled = false;

                            dücamera2l.enabled = true;
                            dücamera2r.enabled = true;
                            GameObject.Find("düel").GetComponent<MeshRenderer>().enabled = true;
                            // düicerde stays false until waitawhile runs, so the exit check below
                            // does not fire on this same press.
                            Invoke("waitawhile", 1f);

                                    audioSource.PlayOneShot(ses, 0.7f);



                            aktive.GetComponent<move>().dolapta = true;

                            aktive2.GetComponent<gg>().dolapici = true;
                            if (!audioSource.isPlaying)
                            {
                                audioSource.PlayOneShot(ses, 0.7f);
                            }

                        }
                    }


                }
            }
        }
        // This sits outside the tag and ray tests, so leaving works from any collider the trigger
        // stays in.
        if (basildi)
        {
            if (düicerde == true)
            {
                GameObject.Find("Player").GetComponent<feneryak>().ngtt = false;
                GameObject.Find("isiklariaktifyap").GetComponent<isikcalistir>().etkin = false;
                GameObject.Find("kol").GetComponent<SkinnedMeshRenderer>().enabled = true;

                fl.GetComponent<MeshRenderer>().enabled = true;

                GameObject.FindWithTag("kemkem").GetComponent<comel>().ind = false;
                GameObject.FindWithTag("kemkem").GetComponent<UserInput>().enabled = true;
                // cikdisari clears düicerde a second later, so the entry branch cannot react until
                // then.
                Invoke("cikdisari", 1f);
                dücamera2r.enabled = false;
                dücamera2l.enabled = false;

                dücamera1l.enabled = true;
                dücamera1r.enabled = true;
                GameObject.Find("Player").GetComponent<hareket>().enabled = true;
                GameObject.Find("düel").GetComponent<MeshRenderer>().enabled = false;

                aktive.GetComponent<move>().dolapta = false;

                aktive2.GetComponent<gg>().dolapici = false;

                if (!audioSource.isPlaying)
                {
                    audioSource.PlayOneShot(ses, 0.7f);
                }

            }
        }
    }

    /// <summary>
    /// This is called by name from Invoke, one second after entering.
    /// </summary>
    private void waitawhile()
    {
                     düicerde = true;

    }
    private void cikdisari()
    {
        düicerde = false;
    }
}
