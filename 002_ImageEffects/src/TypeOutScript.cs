using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types FinalText into the Text of its object, one more character each frame. A new FinalText is
/// typed again from the start.
/// </summary>
public class TypeOutScript : MonoBehaviour
{
    public string FinalText = "";

    void Update()
    {
        Text yazi = GetComponent<Text>();
        if (yazi.text != FinalText)
        {
            yazi.text = FinalText.StartsWith(yazi.text) ? FinalText.Substring(0, yazi.text.Length + 1) : "";
        }
    }
}
