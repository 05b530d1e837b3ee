/*
 * While etk is set, the NavMeshAgent is steered toward a each frame. A Player entering the trigger
 * sets g. The next Update plays cgl and schedules grnt, which after 2 s swaps the local cameras
 * for the multip ones. One second later, son sets brea on c's grcd, destroys b and swaps the
 * cameras back.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.ImageEffects;
public class foliv : MonoBehaviour {
    NavMeshAgent navagent;
    public GameObject a;
    public GameObject b;
    public GameObject c;
    public bool etk;
    public bool g;
    public AudioSource ad;
    public AudioClip cgl;
    public Camera local1;
    public Camera local2;
    public Camera multip1;
    public Camera multip2;

    // Use this for initialization
    void Start () {
        navagent = GetComponent<NavMeshAgent>();
        ad = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
        if (etk==true)
        {
            navagent.SetDestination(a.transform.position);
        }

        if(g==true)
        {
            Invoke("grnt",2f);
            cal();
            // Clearing g in the same frame starts the sound and camera sequence once per entry.
            g = false;
        }
        
	}
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            g=true;
        }
    }

    void grnt()
    {
       
        local1.enabled = false;
        local2.enabled = false;
        multip1.enabled = true;
        multip2.enabled = true;

        Invoke("son", 1f);
    }
    void cal()
    {
        ad.PlayOneShot(cgl, 1f);
    }

    void son()
    {
        c.GetComponent<grcd>().brea = true;
        Destroy(b);

        local1.enabled = true;
        local2.enabled = true;
        multip1.enabled = false;
        multip2.enabled = false;
    }

}
