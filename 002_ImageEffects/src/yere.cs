/*
 * Each physics step a collider tagged "yere" stays in this trigger, casts a ray from the screen
 * centre and, on hitting a "cam" object, enables an animator, plays ses and destroys yeye.
 */
using UnityEngine;

public class yere : MonoBehaviour
{

	public AudioClip ses;
	AudioSource audioSource;
	public GameObject yeye;
	public LayerMask ly3;

	void Start()
	{
		audioSource = GetComponent<AudioSource>();
	}

	void OnTriggerStay(Collider col)
	{
		RaycastHit vuru;
		// Viewport point (0.5, 0.5) is the centre of the main camera's view.
		Ray ray = Camera.main.ViewportPointToRay(
		new Vector3(0.5f, 0.5f, 0));
		// Only colliders on layers in ly3 can stop the ray, so the hit is the nearest one among
		// them.
		if (Physics.Raycast(ray, out vuru, Mathf.Infinity, ly3))
		{
			if (vuru.collider.tag == "cam" && col.gameObject.tag == "yere")
			{
				GameObject.Find("kalakal").GetComponent<Animator>().enabled = true;
				audioSource.PlayOneShot(ses, 10);;

				Destroy(yeye);
			}

		}
	}

}
