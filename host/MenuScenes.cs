// The menu scene's own Inspector values that its scripts need: the title tints of the menu buttons, and the upgrade list that the content arrows scroll.
using UnityEngine;

public static partial class Scenes
{
    static void MenuValues()
    {
        MainMenuController controller = GameObject.Find("MainMenuController").GetComponent<MainMenuController>();
        controller.AssassinNormColor = new Color(0.6f, 0.1f, 0.1f);
        controller.DinoSafariNormColor = new Color(0.3f, 0.5f, 0.1f);
        controller.DinosaurSafariNormColor = new Color(0.5f, 0.4f, 0.1f);
        controller.IceAgeNormColor = new Color(0.4f, 0.7f, 0.9f);
        controller.TrophyHuntNormColor = new Color(0.4f, 0.3f, 0.2f);
        controller.SafariNormColor = new Color(0.9f, 0.6f, 0.2f);
        controller.Safari4x4NormColor = new Color(0.7f, 0.5f, 0.3f);

        GameObject.Find("ContentArrows").GetComponent<ContentArrows>().IsItemView = true;
    }
}
