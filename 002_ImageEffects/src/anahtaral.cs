/*
 * Each frame, casts a ray forward from this object and reacts to what it hits, mostly when the D
 * button is pressed. Picking up objects tagged anahtarlar counts saydir down from 3. Each count
 * plays a voiced line in the language set through the static TR and EN flags by selectlanguage. At
 * zero it reveals sr, sets bitiyor.ggeasy on bitirme and disables this component. Hits on objects
 * named a4, a6 and dikzomb start animations and sounds, or a random event that runs on a later
 * frame through the field a.
 */
using UnityEngine;

public class anahtaral: MonoBehaviour
{
    public float Reach = 4f;
    public GameObject yok;
    /// <summary>
    /// Keys still to collect: each pickup lowers it by one, and the branches below react to the
    /// values 2, 1 and 0.
    /// </summary>
    public int saydir = 3;
    public GameObject kep;
    public GameObject bul;
    public GameObject bitirme;
    public LayerMask ly;
    public bool yanindasin;
    public bool tamamlandi;
    /// <summary>
    /// Set when the a==2 event fires and cleared only once fornd is free, so rnd waits for any
    /// sound already playing on that source.
    /// </summary>
    public bool calmak;
    public AudioClip en;
    public AudioClip eniki;
    public AudioClip gg;
    public AudioClip foralenclip;
    public AudioClip rnd;
    public AudioClip grdtozomb;
    public AudioClip csal;
    public AudioClip ENa1;
    public AudioClip ENa2;
    public AudioClip ENa3;
    public AudioSource aud;
    public AudioSource foralen;
    public AudioSource fornd;
    public GameObject yoket;
    public int uz;
    /// <summary>
    /// Event picked by looking at a6 and pressing D, either 1 or 2; it is handled and reset to 0 at
    /// the top of the next Update.
    /// </summary>
    public int a;
    public GameObject z1;
    public GameObject z2;
    public GameObject z3;
    public GameObject z4;
    public GameObject z5;
    public GameObject z6;
    public GameObject c2;
    public GameObject oldz;
    public GameObject zan;
    /// <summary>
    /// Static, so selectlanguage sets them with no reference to this component; if neither is true,
    /// none of the voiced key lines plays.
    /// </summary>
    public static bool TR=false;
    public static bool EN=false;
    void Start()
    {
        aud.GetComponent<AudioSource>();
        foralen.GetComponent<AudioSource>();
        fornd.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        if (a==1)
        {
            GameObject.Find("Player").GetComponent<ovovkamcenc>().etkin=true;
            a=0;
        }

        if (a==2)
        {
            z2.GetComponent<SkinnedMeshRenderer>().enabled=true;
            z3.GetComponent<SkinnedMeshRenderer>().enabled=true;
            z4.GetComponent<SkinnedMeshRenderer>().enabled=true;
            z5.GetComponent<SkinnedMeshRenderer>().enabled=true;
            z6.GetComponent<SkinnedMeshRenderer>().enabled=true;
            c2.GetComponent<BoxCollider>().enabled=true;
            Destroy(oldz);
            calmak=true;
            a=0;
        }

        if (calmak==true)
        {
            if (fornd.isPlaying==false)
            {
                fornd.PlayOneShot(rnd,1.2f);
                calmak=false;
            }
        }

        RaycastHit hit;
            // When the ray misses, hit keeps its default value with a null collider, which is why
            // the later name checks test for null first.
            if (Physics.Raycast(transform.position, transform.forward, out hit, uz, ly)) {  //Physics.Raycast(kaynaktan bakış açsı,bakılan yöne, obje yönünden arayüz uzunluğu olacak, bakıldığında aktif olamsını istediğimiz layer)

                if (hit.collider.tag == "anahtarlar")
                {
                    if (Input.GetButtonDown("D"))
                    {
                        yoket=hit.collider.gameObject;
                        saydir--;
                        Destroy(yoket);
                    }
                }

            }

            // These branches run on every frame, not only on a pickup frame. The isPlaying checks
            // stop overlap. The clips are nulled 3 s later by ikiyi or biri so they stop
            // repeating, though Invoke is queued again on each frame.
            if (saydir==2)
            {
                if (aud.isPlaying==false && TR==true && en!=null)
                {
                    aud.PlayOneShot(en,1f);
                }
                if (aud.isPlaying==false && EN==true && ENa1!=null)
                {
                    aud.PlayOneShot(ENa1,2f);
                }
                GameObject.Find("krmz").GetComponent<MeshRenderer>().enabled=true;
                Invoke("ikiyi",3f);
                
            }

            else if (saydir==1)
            {
                if (aud.isPlaying==false && TR==true && eniki!=null)
                {
                    aud.PlayOneShot(eniki,1f);
                }
                if (aud.isPlaying==false && EN==true && ENa2!=null)
                {
                    aud.PlayOneShot(ENa2,2f);
                }
                Invoke("biri",3f);
            }
            else
            {
                if (saydir==0)
                {
                    GameObject.Find("krmz").GetComponent<MeshRenderer>().enabled=false;
                    GameObject.Find("sr").GetComponent<MeshRenderer>().enabled=true;
                    bitirme.GetComponent<bitiyor>().ggeasy=true;
                    if (TR==true)
                    {
                        aud.PlayOneShot(gg,1f);
                    }
                    if (EN==true)
                    {
                        aud.PlayOneShot(ENa3,2f);
                    }
                    // Disabling the component stops Update, so the win branch and its sounds run
                    // once and saydir cannot drop below zero here.
                    enabled = false;
                }
            }
        
        Debug.DrawRay(transform.position, transform.forward * uz, Color.red);

        if (hit.collider != null && hit.collider.gameObject.name=="a4")
        {
            if (Input.GetButtonDown("D"))
            {
                GameObject.Find("alenasili").GetComponent<Animator>().enabled=true;
                foralen.PlayOneShot(foralenclip,1.5f);
            }
        }

        if (hit.collider != null && hit.collider.gameObject.name=="a6")
        {
            if (Input.GetButtonDown("D"))
            {
                // The int overload excludes 3, so a is 1 or 2 with even odds.
                a=Random.Range(1,3);
            }
        }

        // No button press is checked: on every frame the ray rests on dikzomb, the animation,
        // sound and delayed sal call repeat.
        if (hit.collider != null && hit.collider.gameObject.name=="dikzomb")
        {
            zan.GetComponent<Animator>().enabled=true;
            Destroy(c2);
            fornd.PlayOneShot(grdtozomb,1.2f);
            Invoke("sal",1f);
        }
    }
    void ikiyi()
    {
        en=null;
        ENa1=null;
    }
    void biri()
    {
        ENa2=null;
        eniki=null;
    }
    void sal()
    {
        fornd.PlayOneShot(csal,1.1f);
    }
}
