// Stand-in for Easy Touch Controls' ETCInput: the on-screen sticks read the engine's input axes.
using System.Collections.Generic;

public static class ETCInput
{
    private static readonly Dictionary<string, bool> controlVisible = new Dictionary<string, bool>();

    public static float GetAxis(string axisName)
    {
        return UnityEngine.Input.GetAxis(axisName);
    }

    public static void SetControlVisible(string controlName, bool value)
    {
        controlVisible[controlName] = value;
    }
}
