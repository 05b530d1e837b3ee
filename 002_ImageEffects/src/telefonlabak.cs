/*
 * Shows or hides the el, telefon and amblem meshes with button B, with acik recording which state
 * is active. acik changes 0.1 s after each press through gecis and olumsuzgecis. While dolapta is
 * set, B is ignored and all three stay hidden with acik cleared.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class telefonlabak : MonoBehaviour
{

    public bool acik;
    public bool dolapta;
    public GameObject el;
    public GameObject telefon;
    public GameObject amblem;


    // Use this for initialization
    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetButtonDown("B")&& acik==false && dolapta==false)
        {
            el.GetComponent<SkinnedMeshRenderer>().enabled = true;
            telefon.GetComponent<MeshRenderer>().enabled = true;
            amblem.GetComponent<MeshRenderer>().enabled = true;

            // Because acik flips only after 0.1 s, the second branch still sees false in this
            // frame and does not hide the meshes again at once.
            Invoke("gecis", 0.1f);
        }

        if (Input.GetButtonDown("B") && acik==true && dolapta==false)
        {
            el.GetComponent<SkinnedMeshRenderer>().enabled = false;
            telefon.GetComponent<MeshRenderer>().enabled = false;
            amblem.GetComponent<MeshRenderer>().enabled = false;

            Invoke("olumsuzgecis", 0.1f);
        }

        if (dolapta == true)
        {
            el.GetComponent<SkinnedMeshRenderer>().enabled = false;
            telefon.GetComponent<MeshRenderer>().enabled = false;
            amblem.GetComponent<MeshRenderer>().enabled = false;
            acik = false;
        }
    }

    void gecis()
    {
        acik = true;
    }
    void olumsuzgecis()
    {
        acik = false;
    }



}
