/*
 * A component that carries only the public boolean etkin, false until set.
 */
using UnityEngine;

public class ovovkamcenc : MonoBehaviour
{
    public bool etkin;
}
