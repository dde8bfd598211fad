// The game scene's own Inspector values that the round's scripts need: MainLoop's ranger is the
// ranger object itself (its radar and supply drop pick-ups follow him), and the tutorial slider's
// value-changed event, and what each title's upgrade list sells.
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
    static void RoundValues()
    {
        MainLoop round = GameObject.Find("MainLoop").GetComponent<MainLoop>();
        round.Ranger = GameObject.Find("Ranger").transform;
        round.SensitivitySliderUI = new GameObject("TutorialSlider").AddComponent<UnityEngine.UI.Slider>();
        round.SensitivitySliderUI.onValueChanged.AddListener(value => round.TutorialOnSliderChange());
        Editions(round);
    }

    /// <summary>The items MainLoop.AnimalsSetUp unlocks by number: vehicles, portal, pick-axe,
    /// ammo, gas, kits, zip line, cans, mines, crossbow, tracker, logs, boat, night vision; 21 and
    /// 34 go by edition alone.</summary>
    static readonly int[] UpgradeItems = { 6, 17, 21, 34, 35, 36, 37, 39, 40, 41, 42, 44, 45, 49, 63, 65, 68, 71 };

    /// <summary>Every title sells the upgrades, and its animals: the other items of the list, in
    /// the order of their map markers (1-12 Safari, 13-20 Ice Age, 21-27 Dinosaur, 28-35 Trophy).
    /// Each animal item maps to its marker, so buying it puts that animal among the quests.</summary>
    static void Editions(MainLoop round)
    {
        int items = Inspector.DefaultLength;
        int[] animals = Enumerable.Range(0, items).Except(UpgradeItems).Take(35).ToArray();
        round.AnimalsQuestUnlocked = new int[items];
        for (int marker = 1; marker <= animals.Length; marker++) round.AnimalsQuestUnlocked[animals[marker - 1]] = marker;
        Sells(round.IsSafari, animals, 1, 12);
        Sells(round.IsIceAge, animals, 13, 20);
        Sells(round.IsDinosaur, animals, 21, 27);
        Sells(round.IsTrophyHunt, animals, 28, 35);
        Sells(round.IsFortress, animals, 1, 0);
        Sells(round.IsAssassin, animals, 1, 27);
    }

    /// <summary>Marks a title's table: all the upgrades and the animals with markers first..last.</summary>
    static void Sells(bool[] title, int[] animals, int first, int last)
    {
        foreach (int item in UpgradeItems) title[item] = true;
        for (int marker = first; marker <= last; marker++) title[animals[marker - 1]] = true;
    }
}
