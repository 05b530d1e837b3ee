/*
 * Lets the player hide in a wardrobe and leave it by pressing D inside its trigger. Entering needs
 * the view-centre ray on layer dolaplayer to hit a collider tagged dolap while a donu collider
 * stays in the trigger. Entry swaps camera pair 1 for pair 2, hides kol and fl, shows el, disables
 * aktive3's UserInput and the Player's hareket, and sets flags on isikcalistir, comel, move, gg
 * and feneryak. Leaving reverses this. icerde follows through waitawhile after 0.1 s and
 * waitforcik after 1 s.
 */
using UnityEngine;
using UnityEngine.UI;

public class tertemiz : MonoBehaviour {
    //layer
    public LayerMask dolaplayer;
    //3 görünüm arasında geçiş
    public Camera camera1l;
    public Camera camera2l;
    //stereo varken
    public Camera camera1r;
    public Camera camera2r;
    //dolabın içinde miyiz?
    public bool icerde;
    //prox ses efekti
    public AudioClip ses;
    AudioSource audioSource;
    public GameObject aktive;
    public GameObject aktive2;
    public GameObject aktive3;
    public GameObject eldon;
    /// <summary>
    /// fl's MeshRenderer is hidden while inside and shown again on leaving.
    /// </summary>
    public GameObject fl;
    // D is read in Update, once a frame, and kept for the next physics step, as a frame may have
    // none and trigger messages come from physics steps.
    bool basti;
    bool basildi;

   
    // Use this for initialization
    void Start () {
        camera1l.enabled = true;
        camera1r.enabled = true;
        camera2l.enabled = false;
        camera2r.enabled = false;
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
        // Each D press reaches one physics step: it is set in Update, moved to basildi by the next
        // FixedUpdate, seen by that step's OnTriggerStay, then cleared.
        basildi = basti;
        basti = false;
    }

    void OnTriggerStay(Collider col)
    {
        RaycastHit hit;
        // Viewport point (0.5, 0.5) is the centre of the view, as for the other wardrobes.
        Ray bak = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));

        // Since icerde turns true only after waitawhile runs, the exit branch below cannot fire in
        // the same step as entering.
        if (Physics.Raycast(bak, out hit, Mathf.Infinity, dolaplayer)&& hit.collider.tag == "dolap" && col.gameObject.tag == "donu" && basildi && !icerde )
        {
            GameObject.Find("isiklariaktifyap").GetComponent<isikcalistir>().etkin = true;
            GameObject.Find("kol").GetComponent<SkinnedMeshRenderer>().enabled = false;
            fl.GetComponent<MeshRenderer>().enabled = false;
            GameObject.FindWithTag("kemkem").GetComponent<comel>().ind = true;
            aktive3.GetComponent<UserInput>().enabled = false;
            GameObject.Find("Player").GetComponent<hareket>().enabled = false;

            camera1r.enabled = false;
            camera1l.enabled = false;
            camera2l.enabled = true;
            camera2r.enabled = true;
            GameObject.Find("el").GetComponent<MeshRenderer>().enabled = true;

            // Here icerde turns true after 0.1 s, so a D press from then on already takes the exit
            // branch.
            Invoke("waitawhile", 0.1f);

            aktive.GetComponent<move>().dolapta = true;
            aktive2.GetComponent<gg>().dolapici = true;


            if (!audioSource.isPlaying)
            {
                audioSource.PlayOneShot(ses, 0.7f);
            }
            GameObject.Find("Player").GetComponent<feneryak>().ngtt = true;
        }

        if (basildi && icerde == true)
        {
            GameObject.Find("Player").GetComponent<feneryak>().ngtt = false;
            GameObject.Find("isiklariaktifyap").GetComponent<isikcalistir>().etkin = false;
            GameObject.Find("kol").GetComponent<SkinnedMeshRenderer>().enabled = true;
            fl.GetComponent<MeshRenderer>().enabled = true;
            GameObject.FindWithTag("kemkem").GetComponent<comel>().ind = false;
            aktive3.GetComponent<UserInput>().enabled = true;

            camera2r.enabled = false;
            camera2l.enabled = false;
            camera1l.enabled = true;
            camera1r.enabled = true;
            GameObject.Find("Player").GetComponent<hareket>().enabled = true;
            GameObject.Find("el").GetComponent<MeshRenderer>().enabled = false;

            // While icerde stays true for this second, the entry branch is closed.
            Invoke("waitforcik", 1.0f);

            aktive.GetComponent<move>().dolapta = false;
            aktive2.GetComponent<gg>().dolapici = false;
            // GetComponentInParent checks aktive3 itself first and then its parents, so this
            // enables the first UserInput found on that chain.
            aktive3.GetComponentInParent<UserInput>().enabled=true;

            if (!audioSource.isPlaying)
            {
                audioSource.PlayOneShot(ses, 0.7f);
            }
        }

    }

    void waitawhile()
    {

        icerde = true;
    }
    void waitforcik()
    {

        icerde = false;
    }

}
