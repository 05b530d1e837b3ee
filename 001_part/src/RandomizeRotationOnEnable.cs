using System;
using UnityEngine;

/// <summary>
/// Each enable multiplies a new random offset onto the current local rotation, so offsets add up
/// over repeated enables. Each axis is drawn from [-amplitude, amplitude].
/// </summary>
[Serializable]
public class RandomizeRotationOnEnable : MonoBehaviour
{
	//  The total amplitude of the rotation noise (in euler angle) for each axis
	public Vector3 amplitude; //randomize random rotation by euler

	// side effects by Enable false - true
	virtual public void OnEnable()
	{
				//  local Object rotation * new rotation over euler based on amplitude values
		transform.localRotation = transform.localRotation *
												//  rotations associated with euler angles by x y and z
			Quaternion.Euler(new Vector3(UnityEngine.Random.Range(-amplitude.x, amplitude.x),
												//  randomize euler angle based on amplitude values
			UnityEngine.Random.Range(-amplitude.y, amplitude.y),
			UnityEngine.Random.Range(-amplitude.z, amplitude.z)));
	}

	public virtual void Main()
	{
	}

	public RandomizeRotationOnEnable()
	{}
}
