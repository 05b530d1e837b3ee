/*
 * Toggles three lights with button C, briefly sets the button Animator's bas bool, and plays ses
 * when the source is idle. While bakiyor or ngtt is set, C is ignored and all three lights are
 * forced off every frame. ngtt is set from outside, for example by ggae and the wardrobe handlers.
 */
using UnityEngine;

public class feneryak : MonoBehaviour {
    public GameObject l1;
    public GameObject l2;
    public GameObject l3;
    public Animator button;
    public bool bakiyor;
    public bool ngtt;

    // Sesler
    public AudioClip ses;
    private AudioSource a;

    // Use this for initialization
    void Start () {
        a = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetButtonDown("C") && bakiyor == false && ngtt==false)
        {
            // Each light flips on its own, so lights that start in different states stay
            // different.
            l1.GetComponent<Light>().enabled = !l1.GetComponent<Light>().enabled;
            l2.GetComponent<Light>().enabled = !l2.GetComponent<Light>().enabled;
            l3.GetComponent<Light>().enabled = !l3.GetComponent<Light>().enabled;
            button.SetBool("bas", true);
            // makeitfalse clears bas 0.1 s later, so it is true only briefly per press.
            Invoke("makeitfalse", 0.1f);

            //her bassımızda fener ses çıkarsın.
            if (!a.isPlaying)
            {
                a.PlayOneShot(ses,2f);
            }

        }

        if (bakiyor == true)
        {
            l1.GetComponent<Light>().enabled = false;
            l2.GetComponent<Light>().enabled = false;
            l3.GetComponent<Light>().enabled = false;
        }

        if(ngtt==true)
        {
            l1.GetComponent<Light>().enabled = false;
            l2.GetComponent<Light>().enabled = false;
            l3.GetComponent<Light>().enabled = false;
        }

    }

    void makeitfalse()
    {
        button.SetBool("bas", false);
       
    }

}
