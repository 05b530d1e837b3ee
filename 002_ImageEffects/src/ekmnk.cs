/*
 * Once the view-centre ray on layer mnk hits a collider tagged mnk, et stays set. From then on,
 * each frame enables the mnketki Animator, destroys yket and plays tit at double volume whenever
 * the source is idle. sustur, invoked two seconds later, clears tit.
 */
using UnityEngine;

public class ekmnk : MonoBehaviour {
    public LayerMask mnk;
    public AudioClip tit;
    AudioSource ak;
    public GameObject yket;
    public bool et;

    // Use this for initialization
    void Start () {
        ak = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
        RaycastHit hit;
        Ray bak = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));

        if (Physics.Raycast(bak, out hit, Mathf.Infinity, mnk) && hit.collider.tag == "mnk")
        {
            et = true;
        }

        if(et==true)
        {
            GameObject.Find("mnketki").GetComponent<Animator>().enabled = true;

            if (!ak.isPlaying)
            {
                ak.PlayOneShot(tit, 2f);
            }
            Destroy(yket);

            Invoke("sustur", 2.0f);
            
        }
    }

    void sustur()
    {
        
        tit = null;
    }
}
