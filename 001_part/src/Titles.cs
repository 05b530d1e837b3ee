using System;
using UnityEngine;

[Serializable]
public class Titles : MonoBehaviour
{
	//Allows free translations in all 3 axis (x, y, z)
	public Vector3 translationSpeed; //How fast Object will translate per axis

	//Inspecotor option to determine in which coordinate system to translate (local or global, object or scene axises)
	public Space inSpace;  //translation according axis Hierarchy; object's axis refers to scene axises in object's start top off hierarchy

	//Determines wether translation should be done in Update() or FixedUpdate() - used for smooth translation 
	public bool useFixedUpdate; //true FixedUpdate(), false Update()

	//How much translation is allowed...
	public float maxDist; 			//  In either local or world coordinates, depending on Inspectore option Space

	/*if object translated a certain amount whether repeat translation from beginning locatoin or destroy object */
	public bool cyclic; //if true - repeat form beginning; false remove object

	/// <summary>
	/// Stored in world or local coordinates to match inSpace. Changing inSpace after Awake compares
	/// mismatched positions.
	/// </summary>
	private Vector3 startPos; //  Initial start position of the Object

	/*define standard values to frequently fields*/
	public Titles()
	{
		inSpace = Space.World;
		// For example, translationSpeed (0, 2, 0) with maxDist 10 reaches the limit after about 5
		// seconds.
		maxDist = 10;
	}

	/*	function with chnage position of all components active on object in delta time*/
	private void UpdateTranslation(float deltaTime)
	{   //if flagger is false (several false) or if true several true - else
		bool pastMaxDist;
         
		if (inSpace == Space.World) {
			//	Check whether object has translated farther than maxDist
			pastMaxDist = Vector3.Distance(startPos, transform.position) > maxDist;
		} else {
			//	If space is local - calculate local position
			pastMaxDist = Vector3.Distance(startPos, transform.localPosition) > maxDist;
		}
        
		// The check runs before this frame's move, so the object can pass maxDist by up to one
		// step before it is reset or deactivated.
		if (pastMaxDist) {
			//		If cycling is flagged - respawn the object to the start position
			if (cyclic) {
				if (inSpace == Space.World) {
					//  make Start position scene translation
					transform.position = startPos;
				} else {
					//  make local translation
					transform.localPosition = startPos;
				}
				//		If cycling is not flagged - remove object
			} else {
				// This frame's Translate below still runs. After that, the inactive object gets no
				// further updates.
				gameObject.active = false;
			}
		}     
		//	Translate object relatively SpeedTranslation in current axis (deltatime)
		transform.Translate(translationSpeed * deltaTime, inSpace);
	}

	virtual public void Awake()
	{
		// Captured before any update, so the position set in the scene becomes the cycle origin.
		OnAwake();
	}

	/*Before render starting position and position along axis*/
	virtual public void OnAwake()
	{
		if (inSpace == Space.World) {
			startPos = transform.position;
		} else {
			startPos = transform.localPosition;
		}
	}

	//  FixedUpdate before render - we can use Choose Update() or FixedUpdate() for smoothing
	//  Do smoothing in FixedUpdate if useFixedUpdate is true
	virtual public void FixedUpdate()
	{
		if (useFixedUpdate) {
			UpdateTranslation(Time.fixedDeltaTime);
		}
	}

	//  Do smoothing in Update if useFixedUpdate is false
	virtual public void Update()
	{
		if (!useFixedUpdate) {
			UpdateTranslation(Time.deltaTime);
		}  
      
	}

	public virtual void Main()
	{}
}
