using UnityEngine;
using UnityEngine.AI;

public class spiderhareket : MonoBehaviour
{
    NavMeshAgent spd;
    public GameObject spda;

    // Use this for initialization
    void Start()
    {
        spd = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-targets every frame, so the agent follows spda as it moves.
        spd.SetDestination(spda.transform.position);
    }
}
