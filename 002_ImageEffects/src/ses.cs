using UnityEngine;

public class ses : MonoBehaviour
{
    public AudioClip cases;
    public AudioSource a;
    public bool sc;
    public UnityEngine.UI.Text soltest;
    public UnityEngine.UI.Text sagtest;
    public Camera local1;
    public Camera local2;
    public Camera multip1;
    public Camera multip2;
    // Start is called before the first frame update
    void Start()
    {
        a=GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // sc is cleared here, so the cameras switch, cases plays and bitir is queued once.
        if (sc==true)
        {
            local1.enabled=false;
            local2.enabled=false;
            multip1.enabled=true;
            multip2.enabled=true;
            a.PlayOneShot(cases,1.0f);
            Invoke("bitir",2f);
            sc=false;
        }
    }

    void bitir()
    {
        // Nulling cases keeps it from playing again. The scene loads 3 s later, about 5 s after
        // sc is set.
        cases=null;
        Invoke("getirsahne",3f);
    }

    void getirsahne()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("Lgame");
    }

}
