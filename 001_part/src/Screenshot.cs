using System;
using UnityEngine;

[Serializable]
public class Screenshot : MonoBehaviour
{
	public KeyCode screenshotKey;
	public string filename;
	public int superSize;

	private int counter;


	public Screenshot()
	{
		screenshotKey = KeyCode.Space;
		superSize = 2;
	}

	virtual public void Update()
	{ //paramter screenshot from configuration to build .png file
		if (Input.GetKeyDown(screenshotKey)) {
			// superSize 2 writes at twice the screen resolution. counter starts at 0 each run, so
			// names repeat across runs.
			ScreenCapture.CaptureScreenshot(filename + counter + ".png", superSize);
			counter++;
		} // increment number of files
	}

	public virtual void Main()
	{}
}
