using System;
using UnityEngine;

[Serializable]
public class BRILETORRotateTransform : MonoBehaviour
{
	//Allows free rotations in all 3 axis (x, y, z)
	public Vector3 rotationSpeed;  // How fast Object will be rotated

	//Inspecotor option to determine state of rotation in space [from object berespectively scene (word) axis]
	public Space inSpace; //Space.World or Space.Self

	// Smoothing - if true then use FixedUpdate for smooth 
	public bool useFixedUpdate; //Determines wether the rotation should be done in Update() or FixedUpdate()
	public bool randomizeRotationOnStart;

	/*init values*/
	public BRILETORRotateTransform()
	{
		// World axes by default; Space.Self rotates about the object's own axes.
		inSpace = Space.World;
	}
	/*function update rotation per delta time - per frame*/
	private void UpdateRotation(float deltaTime)
	{
		//  Rotates object by speed of rotation by delta time (Time.DeltaTime) - rotation in current frame
		transform.Rotate(rotationSpeed * deltaTime, inSpace);
	}

	/*Start is called before the first frame update*/
	virtual public void Start()
	{
		// Replaces the whole world rotation, so the rotation set in the scene is discarded.
		if (randomizeRotationOnStart) {
			transform.rotation = UnityEngine.Random.rotation;
		}
	}

	//  FixedUpdate should be called before frame rendering
	//  Do rotation in FixedUpdate for smoothed rotation if useFixedUpdate is true
	virtual public void FixedUpdate()
	{
		if (useFixedUpdate) {
			// Only one of FixedUpdate or Update rotates, so rotationSpeed is degrees per second
			// either way, e.g. (0, 90, 0) turns a quarter per second.
			UpdateRotation(Time.fixedDeltaTime);
		}
	}

	//  Do rotation in Update for smoothed rotation if useFixedUpdate is false
	virtual public void Update()
	{
		if (!useFixedUpdate) {
			UpdateRotation(Time.deltaTime);
		}
	}

	public virtual void Main()
	{
	}
}
