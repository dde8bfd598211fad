// Stand-in for Unity Standard Assets' image effects (BloomOptimized, SunShafts): camera effects with nothing to draw here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : MonoBehaviour
    {
    }

    public class SunShafts : MonoBehaviour
    {
    }
}
