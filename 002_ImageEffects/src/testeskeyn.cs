/*
 * Reveals three randomly chosen objects after the Player enters this trigger. OnTriggerEnter
 * starts the walk animation, sets acalistir and destroys bu 0.3 s later. The next Update rolls a,
 * b and c, one from each of three ranges, and the branches below make the object named "a" plus
 * that number visible and collidable. Some rolls also expose the witch model and its colliders, or
 * enable the viyolin component. The counter e limits the reveals.
 */
using UnityEngine;

public class testeskeyn : MonoBehaviour
{
    public bool acalistir;
    public int a;
    public int b;
    public int c;
    /// <summary>
    /// Reveal budget: each reveal subtracts one and no branch runs once e reaches 17, so starting
    /// from 20 exactly three reveals happen.
    /// </summary>
    public int e=20;
    public GameObject bu;
    public GameObject witpar1;
    public GameObject witpar2;
    public GameObject tet;
    public Animator an;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rolling only while acalistir is set means the picks are made once per trigger entry; a
        // later entry rerolls, but with e already at 17 nothing more is shown.
        if (acalistir==true)
        {
            // The int overload excludes the upper bound: a is 1 to 5, b is 6 to 11, c is 12 to 17.
            a=Random.Range(1,6);
            b=Random.Range(6,12);
            c=Random.Range(12,18);
            acalistir=false;
        }

        // With e at 20, the first Update after the roll passes this a branch (20 to 19), one b
        // branch (19 to 18) and one c branch (18 to 17) in the same frame, and every branch is
        // skipped afterwards. Before any roll, a, b and c are 0 unless set in the Inspector, which
        // matches no branch.
        if (a==1)
        {
            if(e>17)
            {
            e-=1;
            // GameObject.Find returns only active objects, so each numbered object must be active
            // in the scene with its renderer and collider switched off until revealed.
            GameObject.Find("a1").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a1").GetComponent<BoxCollider>().enabled=true;
            // Rolls 1 and 5 of a, and 12 and 16 of c, also show the witch: both skinned meshes
            // plus the colliders on witch and tet.
            witpar1.GetComponent<SkinnedMeshRenderer>().enabled=true;
            witpar2.GetComponent<SkinnedMeshRenderer>().enabled=true;
            GameObject.Find("witch").GetComponent<CapsuleCollider>().enabled=true;
            tet.GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (a==2)
        {
        if(e>17)
            {
            e-=1;
            GameObject.Find("a2").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a2").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (a==3)
        {
        if(e>17)
            {
            // Rolls 3, 9, 11, 16 and 17 also turn on the viyolin component.
            GameObject.Find("viyolin").GetComponent<viyolin>().enabled=true;
            e-=1;
            GameObject.Find("a3").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a3").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (a==4)
        {
        if(e>17)
            {
            e-=1;
            // a4 is one of the names anahtaral's ray checks, starting the alenasili animation when
            // D is pressed on it.
            GameObject.Find("a4").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a4").GetComponent<BoxCollider>().enabled=true;             
            }
        }

        if (a==5)
        {
        if(e>17)
            {
            witpar1.GetComponent<SkinnedMeshRenderer>().enabled=true;
            witpar2.GetComponent<SkinnedMeshRenderer>().enabled=true;
            tet.GetComponent<BoxCollider>().enabled=true;
            GameObject.Find("witch").GetComponent<CapsuleCollider>().enabled=true;
            e-=1;
            GameObject.Find("a5").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a5").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (b==6)
        {
        if(e>17)
            {
            e-=1;
            // a6 is the object anahtaral's ray checks by name to start its random event.
            GameObject.Find("a6").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a6").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (b==7)
        {
        if(e>17)
            {
            e-=1;
            GameObject.Find("a7").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a7").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (b==8)
        {
        if(e>17)
            {
            e-=1;
            GameObject.Find("a8").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a8").GetComponent<BoxCollider>().enabled=true;        
            }
        }


        if (b==9)
        {
        if(e>17)
            {
            GameObject.Find("viyolin").GetComponent<viyolin>().enabled=true;
            e-=1;
            GameObject.Find("a9").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a9").GetComponent<BoxCollider>().enabled=true;        
            }
        }

        if (b==10)
        {
        if(e>17)
            {
            e-=1;
            GameObject.Find("a10").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a10").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (b==11)
        {
        if(e>17)
            {
            GameObject.Find("viyolin").GetComponent<viyolin>().enabled=true;
            e-=1;
            GameObject.Find("a11").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a11").GetComponent<BoxCollider>().enabled=true;        
            }
        }

        if (c==12)
        {
        if(e>17)
            {
            witpar1.GetComponent<SkinnedMeshRenderer>().enabled=true;
            witpar2.GetComponent<SkinnedMeshRenderer>().enabled=true;
            GameObject.Find("witch").GetComponent<CapsuleCollider>().enabled=true;
            tet.GetComponent<BoxCollider>().enabled=true;
            e-=1;
            GameObject.Find("a12").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a12").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (c==13)
        {
        if(e>17)
            {

            e-=1;
            GameObject.Find("a13").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a13").GetComponent<BoxCollider>().enabled=true;   
            }
        }

        if (c==14)
        {
        if(e>17)
            {
            e-=1;
            GameObject.Find("a14").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a14").GetComponent<BoxCollider>().enabled=true;        
            }
        }

        if (c==15)
        {
        if(e>17)
            {
            e-=1;
            GameObject.Find("a15").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a15").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (c==16)
        {
        if(e>17)
            {
            GameObject.Find("viyolin").GetComponent<viyolin>().enabled=true;
            witpar1.GetComponent<SkinnedMeshRenderer>().enabled=true;
            witpar2.GetComponent<SkinnedMeshRenderer>().enabled=true;
            GameObject.Find("witch").GetComponent<CapsuleCollider>().enabled=true;
            tet.GetComponent<BoxCollider>().enabled=true;
            e-=1;
            GameObject.Find("a16").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a16").GetComponent<BoxCollider>().enabled=true;
            }
        }

        if (c==17)
        {
        if(e>17)
            {
            GameObject.Find("viyolin").GetComponent<viyolin>().enabled=true;
            e-=1;
            GameObject.Find("a17").GetComponent<MeshRenderer>().enabled=true;
            GameObject.Find("a17").GetComponent<BoxCollider>().enabled=true;        
            }
        }
    }

    /// <summary>
    /// Each Player entry only sets acalistir; the roll itself waits for the next Update.
    /// </summary>
    void OnTriggerEnter(Collider trig)
    {
        if (trig.gameObject.tag=="Player")
        {
            an.SetBool("isWalking",true);
            an.SetBool("isIdle",false);
            acalistir=true;
            Invoke("yoket",0.3f);
        }
    }

    void yoket()
    {
        Destroy(bu);
    }
}
