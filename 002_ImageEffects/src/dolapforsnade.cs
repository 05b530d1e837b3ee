/*
 * When a collider tagged donu3 enters the trigger while dolaptaforsnade is set, sndanim switches
 * from walking to attacking, and dzelt switches it back four seconds later.
 */
using UnityEngine;

public class dolapforsnade : MonoBehaviour {
    public Animator sndanim;
    public bool dolaptaforsnade;

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "donu3" && dolaptaforsnade)
        {
            sndanim.SetBool("isAttacking", true);
            sndanim.SetBool("isWalking", false);
            Invoke("dzelt", 4.0f);
        }
    }
    void dzelt()
    {

            sndanim.SetBool("isAttacking", false);
            sndanim.SetBool("isWalking", true);
    }


}
