using UnityEngine;
using UnityEngine.UI;

public class sensivitytextprint : MonoBehaviour
{
    public Slider sensivityslider;
    // Start is called before the first frame update
    void Start()
    {

    }
    public void Update()
    {
        // Copied every frame, so sensitivity follows the slider live. The label changes only when
        // waitforsubmit is called.
        UserInput.sensitivity = sensivityslider.value;
    }
    public void waitforsubmit()
    {

        GetComponent<Text>().text = sensivityslider.value.ToString();
    }
}
