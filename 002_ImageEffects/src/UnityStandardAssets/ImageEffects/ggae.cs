/*
 * Toggles a colour-graded view with button B. A press while kont is false enables
 * ColorCorrectionCurves, disables NoiseAndScratches and sets ngtt on the Player's feneryak. A
 * press while kont is true disables the grading and clears ngtt. kont and go change only 0.1 s
 * after a press, through cng and cnga.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class ggae : MonoBehaviour
    {
        public bool kont;
        public bool go;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // While go is set, NoiseAndScratches is switched off again every frame.
            if(go)
            {
                GetComponent<NoiseAndScratches>().enabled = false;
            }
            if (Input.GetButtonDown("B") && !kont)
            {
                GetComponent<ColorCorrectionCurves>().enabled = true;
                GameObject.Find("Player").GetComponent<feneryak>().ngtt = true;
                GetComponent<NoiseAndScratches>().enabled = false;
                Invoke("cng", 0.1f);

            }

            if (Input.GetButtonDown("B") && kont)
            {
                GetComponent<ColorCorrectionCurves>().enabled = false;
                GameObject.Find("Player").GetComponent<feneryak>().ngtt = false;
                Invoke("cnga", 0.1f);

            }
        }
        void cng()
        {
            go=true;
            kont = true;
        }
        void cnga()
        {
            go = false;
            kont = false;
        }
    }

}
