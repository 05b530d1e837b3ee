using System;
using UnityEngine;

[Serializable]
public class FreeLoock : MonoBehaviour
{
	public float mouseSens; //  How strong is response of mouse
	public float mouseSmoothing;

	//Determines wether rotation smoothing is done in Update() or FixedUpdate()
	public bool useFixedUpdate; // True FixedUpdate(), False Update()

	/// <summary>
	/// Starts at identity, not the transform's rotation, so the camera turns toward that
	/// orientation on the first frames.
	/// </summary>
	private Quaternion requiredRotation; //Calculated rotation the transform should have

	//  Called at the very beginning: make mouse and mouse smoothing never negative
	virtual public void Awake()
	{
		// A negative smoothing would clamp the Lerp factor to zero and freeze the view.
		mouseSens = Mathf.Abs(mouseSens);
		mouseSmoothing = Mathf.Abs(mouseSmoothing);
	}

	private void UpdateRotation(float deltaTime)
	{
		//Required rotation calculated on mouse movements (by given sensitivity)
		Quaternion mouseRotation = Quaternion.Euler(mouseSens * new Vector3(-Input.GetAxis("Mouse Y"), Input.GetAxis("Mouse X"), 0));
		
		//  Calculated rotation times mouse response 
		requiredRotation *= mouseRotation;

		//  Fix roll angle to zero	(no roll movement)
		//  sets z to 0 or set Euler angles to the specified values: x, y and z.
		Vector3 vector3 = requiredRotation.eulerAngles;
		// Roll is zeroed after each accumulation so pitch and yaw never drift into roll.
		vector3.z = 0;
		requiredRotation.eulerAngles = vector3;

		//  Lerps camera rotation between current and required rotation by speed of smoothing (response of smoothing) * deltaTime 
		transform.rotation = Quaternion.Lerp(transform.rotation,
			requiredRotation,
			deltaTime * mouseSmoothing);
	}

	//  We can use Choose Update() or FixedUpdate() for smoothing
	//  Do smoothing in FixedUpdate if useFixedUpdate is true
	virtual public void FixedUpdate()
	{
		if (useFixedUpdate) {
			// Only one of FixedUpdate or Update applies input. With smoothing 4 and a step of
			// 0.02, each call covers 8% of the remaining gap.
			UpdateRotation(Time.fixedDeltaTime);
		}
	}

	//  Do smoothing in Update if useFixedUpdate is false
	virtual public void Update()
	{
		if (!useFixedUpdate) {
			UpdateRotation(Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}

	public FreeLoock()
	{
		mouseSens = 10f;
		mouseSmoothing = 4f;
		requiredRotation = Quaternion.identity;
	}
}
