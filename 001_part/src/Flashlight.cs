using System;
using UnityEngine;

[Serializable]
public class Flashlight : MonoBehaviour
{
	public Light flashlight; //The light source

	/// <summary>
	/// The light starts off whatever its state in the scene.
	/// </summary>
	virtual public void Start()
	{
		//turn it off at the start
		flashlight.enabled = false;
	}

	/// <summary>
	/// Each press of the "C" input button flips the light.
	/// </summary>
	virtual public void Update()
	{
		//if you press the "C" button
		if (Input.GetButtonDown("C")) {
			//If the light is off - turn it on
			if (!flashlight.enabled) {
				flashlight.enabled = true;
			} else {
				//Otherwise, turn it off
				flashlight.enabled = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
