// Stand-in for Rewired's Player: every player reads the engine's one input device (UnityEngine.Input).
namespace Rewired
{
    public class Player
    {
        public bool GetButton(string actionName)
        {
            return UnityEngine.Input.GetButton(actionName);
        }

        public bool GetButtonDown(string actionName)
        {
            return UnityEngine.Input.GetButtonDown(actionName);
        }

        public bool GetButtonUp(string actionName)
        {
            return UnityEngine.Input.GetButtonUp(actionName);
        }

        public float GetAxis(string actionName)
        {
            return UnityEngine.Input.GetAxis(actionName);
        }
    }
}
