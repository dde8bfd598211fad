// The game scene's own Inspector values that the round's jobs need: the ranger's transform that
// MainLoop and the ranger share, and the tutorial slider's value-changed event.
using UnityEngine;

public static partial class Scenes
{
    static void RoundValues()
    {
        Transform ranger = GameObject.Find("Ranger").transform;
        MainLoop round = GameObject.Find("MainLoop").GetComponent<MainLoop>();
        round.Ranger = ranger;
        ranger.GetComponent<AIHumanCharacterController>().HumanTransform = ranger;
        round.SensitivitySliderUI = new GameObject("TutorialSlider").AddComponent<UnityEngine.UI.Slider>();
        round.SensitivitySliderUI.onValueChanged.AddListener(value => round.TutorialOnSliderChange());
    }

    /// <summary>The options panel's tweens (the menu scene's Animator), if the menu scene has none yet.</summary>
    static void RoundMenuValues()
    {
        GameObject panels = GameObject.Find("MainMenuController");
        if (panels.GetComponent<Animator>() == null) panels.AddComponent<Animator>();
    }
}
