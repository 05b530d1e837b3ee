using System;
using UnityEngine;

[Serializable]
public class Bino : MonoBehaviour
{
	//max binocular zoom
	public int zoom; 
	//default. Means doesn't have zoom
	public int normal; 
	/// <summary>
	/// A rate, not a duration; higher values reach the target sooner.
	/// </summary>
	public float smooth;  //smooth zoom
	public GUITexture imageBino;
	private bool isZoomed;

	virtual public void Start()
	{
		//disable at the start
		imageBino.enabled = false;
	}

	virtual public void Update()
	{
		//change zoom state
		if (Input.GetButtonDown("B")) {
			// Each press flips the target. Each frame the Lerp covers Time.deltaTime * smooth of
			// the gap, e.g. 0.02 * 5 = 10% at 50 fps.
			isZoomed = !isZoomed;
		}
		//The camera zooms and Binocular is displaying       
		if (isZoomed) {
			//start zoom
			GetComponent<Camera>().fieldOfView = Mathf.Lerp(GetComponent<Camera>().fieldOfView, zoom, Time.deltaTime * smooth);
			//displaying Binocular
			imageBino.enabled = true;
		} else {
			//stop zoom
			GetComponent<Camera>().fieldOfView = Mathf.Lerp(GetComponent<Camera>().fieldOfView, normal, Time.deltaTime * smooth);
			//stop displaying Binocular
			imageBino.enabled = false;
		}
	}

	public virtual void Main()
	{
	}

	public Bino()
	{
		zoom = 20;
		normal = 60;
		smooth = 5f;
	}
}
