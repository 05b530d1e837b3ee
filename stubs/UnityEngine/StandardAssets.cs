// Stand-in for two image effects of Unity's standard assets, not the assets: they are a renderer's
// work, so each is a script with only its enabled switch.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class NoiseAndScratches : MonoBehaviour
    {
    }

    public class ColorCorrectionCurves : MonoBehaviour
    {
    }
}
