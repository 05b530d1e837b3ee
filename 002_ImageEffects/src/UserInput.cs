using UnityEngine;

/// <summary>
/// The look of the "kemkem" camera: FreeLoock with the sensitivity chosen on the options slider.
/// </summary>
public class UserInput : FreeLoock
{
    public static float sensitivity = 10f;

    public override void Update()
    {
        mouseSens = sensitivity;
        base.Update();
    }
}
