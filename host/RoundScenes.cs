// The game scene's own Inspector values that the round's jobs need: MainLoop's ranger is the
// ranger object itself (its radar and supply drop pick-ups follow him), and the tutorial slider's
// value-changed event.
using UnityEngine;

public static partial class Scenes
{
    static void RoundValues()
    {
        MainLoop round = GameObject.Find("MainLoop").GetComponent<MainLoop>();
        round.Ranger = GameObject.Find("Ranger").transform;
        round.SensitivitySliderUI = new GameObject("TutorialSlider").AddComponent<UnityEngine.UI.Slider>();
        round.SensitivitySliderUI.onValueChanged.AddListener(value => round.TutorialOnSliderChange());
    }
}
