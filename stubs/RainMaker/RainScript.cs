// Stand-in for DigitalRuby RainMaker's RainScript: the rain effect, kept as its intensity (nothing is drawn here).
using UnityEngine;

namespace DigitalRuby.RainMaker
{
    public class RainScript : MonoBehaviour
    {
        public float RainIntensity;
    }
}
