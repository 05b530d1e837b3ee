/*
 * A component that carries only the public boolean brea, false until set.
 */
using UnityEngine;

public class grcd : MonoBehaviour
{
    public bool brea;
}
