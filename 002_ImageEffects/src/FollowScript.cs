/*
 * Moves this object toward Character every frame while challenged is set, stepping speed world
 * units along the normalized direction, so 0.1 means 0.1 units per frame at any distance.
 */
using UnityEngine;

public class FollowScript : MonoBehaviour {
    public Transform Character;
    Vector3 directionOfCharacter;
    public float speed = 0.1f;
    bool challenged=true;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (challenged == true)
        {
            directionOfCharacter = Character.transform.position - transform.position;
            directionOfCharacter = directionOfCharacter.normalized;
            transform.Translate(directionOfCharacter * speed, Space.World);
        }
        
	}
}
