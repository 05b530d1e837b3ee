using UnityEngine;

/// <summary>
/// Crouch: the "A" button flips ind; while ind is set the object stands at half its height.
/// </summary>
public class comel : MonoBehaviour
{
    public bool ind;
    private float boy;

    void Start()
    {
        boy = transform.localPosition.y;
    }

    void Update()
    {
        if (Input.GetButtonDown("A"))
        {
            ind = !ind;
        }
        Vector3 yer = transform.localPosition;
        yer.y = ind ? boy / 2 : boy;
        transform.localPosition = yer;
    }
}
