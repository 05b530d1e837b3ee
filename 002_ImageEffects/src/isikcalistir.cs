using UnityEngine;

public class isikcalistir : MonoBehaviour
{
    public bool etkin;

    // Update is called once per frame
    void Update()
    {
        GetComponent<Light>().enabled = etkin;
    }
}
