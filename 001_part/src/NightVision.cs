using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NightVision : MonoBehaviour
{
	public GameObject cam;
	
	/**Indicate whether camera is being enabled or not.*/
	public bool isEnabled;

	/**Reference to the night vision camera object.*/
	public GameObject NVdisplay;

	virtual public void Start()
	{}

	/// <summary>
	/// allow use night vision
	/// </summary>
	virtual public void Update()
	{
		//Enable/disable light based on input.
		if (Input.GetKeyDown("n")) {
			// isEnabled flips only after the 0.95 s wait, so a press during the animation still
			// sees the old state.
			if (!isEnabled) {
				StartCoroutine(Open());
			} else {
				StartCoroutine(Close());
			}
		}
		
		//control camera fov by buttons. Used to zoom in/out
		if (Input.GetKey("z")) {
			// One degree per frame while held, so the zoom speed depends on the frame rate.
			NVdisplay.GetComponent<Camera>().fieldOfView = NVdisplay.GetComponent<Camera>().fieldOfView - 1;
		}
		if (Input.GetKey("x")) {
			NVdisplay.GetComponent<Camera>().fieldOfView = NVdisplay.GetComponent<Camera>().fieldOfView + 1;
		}
		
		//clamp zoom level between 10 and 30
		if (NVdisplay.GetComponent<Camera>().fieldOfView <= 10) {
			NVdisplay.GetComponent<Camera>().fieldOfView = 10;
		}
		if (NVdisplay.GetComponent<Camera>().fieldOfView >= 30) {
			NVdisplay.GetComponent<Camera>().fieldOfView = 30;
		}
	}

	/// <summary>
	/// Plays the opening animation, then marks the camera as enabled.
	/// </summary>
	virtual public IEnumerator Open()
	{
		cam.GetComponent<Animation>().Play("Open");
		yield return new WaitForSeconds(0.95f);
		isEnabled = true;
	}

	/// <summary>
	/// Plays the closing animation, then marks the camera as disabled.
	/// </summary>
	virtual public IEnumerator Close()
	{
		cam.GetComponent<Animation>().Play("Close");
		yield return new WaitForSeconds(0.95f);
		isEnabled = false;
	}

	virtual public void Main()
	{}
}
