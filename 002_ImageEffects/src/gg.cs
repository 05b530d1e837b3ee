using UnityEngine;

/// <summary>
/// The Player touching the enemy starts its ses, unless the player hides in a wardrobe.
/// </summary>
public class gg : MonoBehaviour
{
    public bool dolapici;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player" && dolapici == false)
        {
            GetComponent<ses>().sc = true;
        }
    }
}
