using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class FootStep : MonoBehaviour
{
	public AudioClip[] ground; //walking sounds
	private bool step; //the foot step sound for walking

	public float audioStepLengthWalk; // time between step sounds when walking

	/// <summary>
	/// Starts a step sound only while grounded, with speed strictly between 5 and 7, on a surface
	/// tagged "Ground" or "Untagged", and only when no step is pending.
	/// </summary>
	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		//physic of player
		CharacterController controller = GetComponent<CharacterController>();
		//collider with ground
		if (controller.isGrounded && controller.velocity.magnitude < 7 && controller.velocity.magnitude > 5 && hit.gameObject.tag == "Ground" && step)
		{
			//start sounds
			StartCoroutine(WalkOnGround());
			return;
		} //walk step
		//collider with ground the player touch the ground and does not greater than 7 
		if (!controller.isGrounded){return;}
		if (controller.velocity.magnitude >= 7){return;}
		if (controller.velocity.magnitude <= 5 || hit.gameObject.tag != "Untagged" || !step){return;}
		//start sounds
		StartCoroutine(WalkOnGround());
	}
	//sound on ground terrain
	public virtual System.Collections.IEnumerator WalkOnGround()
	{
		// Clearing step first keeps later hits from starting overlapping sounds during the wait.
		step = false;
		//random sound
		GetComponent<AudioSource>().clip = ground[UnityEngine.Random.Range(0, ground.Length)];
		//set volume
		GetComponent<AudioSource>().volume = 0.1f;
		//start audio file
		GetComponent<AudioSource>().Play();
		// step comes back only after this wait, so at most one sound plays per audioStepLengthWalk
		// seconds (0.45 s by default).
		yield return new WaitForSeconds(audioStepLengthWalk);
		step = true;
	}


	public virtual void Main()
	{
	}

	public FootStep()
	{
		step = true;
		audioStepLengthWalk = 0.45f;
	}
}
