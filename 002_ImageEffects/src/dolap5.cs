/*
 * Lets the player hide in and leave a wardrobe by pressing D while in its trigger. Entry is keyed
 * on a collider tagged db5 under the view centre and a d5 collider in the trigger, and shows fayel
 * while inside. Each switch swaps camera pairs 1 and 2 and toggles the kol and fl meshes, the
 * hareket and UserInput components, and the flags on feneryak, isikcalistir, comel, move and gg.
 * diicerde follows one second later through waitawhile and cik.
 */
using UnityEngine;
using UnityEngine.UI;

public class dolap5 : MonoBehaviour {
    //layer
    public LayerMask dolaplayer2;
    //3 görünüm arasında geçiş
    public Camera dicamera1l;
    public Camera dicamera2l;
    //stereo varken
    public Camera dicamera1r;
    public Camera dicamera2r;
    //dolabın içinde miyiz?
    public bool diicerde;
    //Ses
    public AudioClip ses;
    AudioSource audioSource;
    public GameObject aktive;
    public GameObject aktive2;
    public GameObject fl;
    // D is read in Update, once a frame, and kept for the next physics step, as a frame may have
    // none and trigger messages come from physics steps.
    bool basti;
    bool basildi;


    // Use this for initialization
    void Start () {
        // Start begins outside: camera pair 1 renders and pair 2 stays off until the entry branch
        // swaps them.
        dicamera1l.enabled = true;
        dicamera1r.enabled = true;
        dicamera2l.enabled = false;
        dicamera2r.enabled = false;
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
        // Copying and clearing hands each press to one physics step only; a step with no new press
        // sees false, so holding D does nothing more.
        basildi = basti;
        basti = false;
    }

    /// <summary>
    /// Called on every physics step for each collider inside the trigger, so both branches are
    /// tested once per overlapping collider.
    /// </summary>
    void OnTriggerStay(Collider col)
    {
        RaycastHit hit;
        Ray bak = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));

        if (Physics.Raycast(bak, out hit, Mathf.Infinity, dolaplayer2) && hit.collider.tag == "db5" && col.gameObject.tag == "d5" && basildi && !diicerde)
        {
            GameObject.Find("Player").GetComponent<feneryak>().ngtt = true;
            GameObject.Find("isiklariaktifyap").GetComponent<isikcalistir>().etkin = true;
            GameObject.Find("kol").GetComponent<SkinnedMeshRenderer>().enabled = false;
            fl.GetComponent<MeshRenderer>().enabled = false;
            GameObject.FindWithTag("kemkem").GetComponent<comel>().ind = true;
            GameObject.FindWithTag("kemkem").GetComponent<UserInput>().enabled = false;
            GameObject.Find("Player").GetComponent<hareket>().enabled = false;

            dicamera1r.enabled = false;
            dicamera1l.enabled = false;
            dicamera2l.enabled = true;
            dicamera2r.enabled = true;
            GameObject.Find("fayel").GetComponent<MeshRenderer>().enabled = true;

            // For the next second diicerde stays false, so a D press then does not reach the exit
            // branch.
            Invoke("waitawhile", 1.0f);

            aktive.GetComponent<move>().dolapta = true;
            aktive2.GetComponent<gg>().dolapici = true;

            if (!audioSource.isPlaying)
            {
                audioSource.PlayOneShot(ses, 0.7f);
            }
        }

        // Unlike entry, exit has no raycast or tag test.
        if (basildi && diicerde == true)
        {
            GameObject.Find("Player").GetComponent<feneryak>().ngtt = false;
            GameObject.Find("isiklariaktifyap").GetComponent<isikcalistir>().etkin = false;
            GameObject.Find("kol").GetComponent<SkinnedMeshRenderer>().enabled = true;
            fl.GetComponent<MeshRenderer>().enabled = true;
            GameObject.FindWithTag("kemkem").GetComponent<comel>().ind = false;
            GameObject.FindWithTag("kemkem").GetComponent<UserInput>().enabled = true;

            Invoke("cik", 1.0f);

            dicamera2r.enabled = false;
            dicamera2l.enabled = false;
            dicamera1l.enabled = true;
            dicamera1r.enabled = true;
            GameObject.Find("Player").GetComponent<hareket>().enabled = true;
            GameObject.Find("fayel").GetComponent<MeshRenderer>().enabled = false;

            aktive.GetComponent<move>().dolapta = false;
            aktive2.GetComponent<gg>().dolapici = false;

            // The door clip is skipped if the source is still playing the entry sound.
            if (!audioSource.isPlaying)
            {
                audioSource.PlayOneShot(ses, 0.7f);
            }
        }
    }
    void waitawhile()
    {

        diicerde = true;
    }
    void cik()
    {

        diicerde = false;
    }

}
