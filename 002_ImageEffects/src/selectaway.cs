/*
 * While a pet-tagged collider stays in this trigger, sets funran on snd's move component at most
 * once every 3 s: yo is cleared on use and re-armed by kontrol.
 */
using UnityEngine;

public class selectaway: MonoBehaviour
{
    public bool den = false;
    public bool yo;
    public GameObject snd;

    void OnTriggerStay (Collider col)
    {
        if (col.gameObject.tag=="pet")
        {
            if (yo==true)
            {
                snd.GetComponent<move>().funran=true;
                yo=false;
                Invoke("kontrol",3f);
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag=="pet")
        {
            yo=true;
        }
    }
    void kontrol()
    {
        yo=true;
    }
}
