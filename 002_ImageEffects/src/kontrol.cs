using UnityEngine;

/// <summary>
/// Sets yanindasin on cameraninici's anahtaral. It is true only between the Player entering and
/// leaving this trigger.
/// </summary>
public class kontrol : MonoBehaviour
{
    public GameObject cameraninici;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider trig)
    {
        if (trig.gameObject.tag=="Player")
        {
            cameraninici.GetComponent<anahtaral>().yanindasin=true;
        }
    }

    void OnTriggerExit(Collider trig)
    {
        if (trig.gameObject.tag=="Player")
        {
            cameraninici.GetComponent<anahtaral>().yanindasin=false;
        }
    }
}
