/*
 * Cycles a promotion banner through numbered slots and opens a store page for the slot on show
 * when it is clicked. Awake loads the saved slot from PlayerPrefs and sets IsMeNo from the running
 * game's flag on SceneController so that slot is skipped, then calls TryMeNext. TryMeNext calls
 * TryMeFindNext until the current platform's bool array allows the slot, then saves the index and
 * swaps the Image sprite. TryMeSlideIn advances the banner and plays its clip whenever the object
 * is enabled, unless the Win10 or FB flag is set. TryMeClicked turns the slot on show into a URL,
 * chosen by the same platform flags.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// SceneController and every Inspector reference must be assigned before Awake, because Awake reads
/// SceneController and ends in TryMeNext, which uses TryMeObj, TryMeSprite and the arrays.
/// </summary>
public class TryMe : MonoBehaviour
{

    [Header("Try Me")]
    public GameObject TryMeObj;
    /// <summary>
    /// Must hold clips named TryMeSlideIn and TryMeSlideOut, because both are played by name.
    /// </summary>
    public Animation TryMeAnimation;
    /// <summary>
    /// Gets TryMeReplaceSprite[TryMeNo] each time TryMeNext runs.
    /// </summary>
    public Image TryMeSprite;
    /// <summary>
    /// Slot on show, shared by TryMeNext, which picks it, and TryMeClicked, which maps it to a URL.
    /// It is stored under the PlayerPrefs key TryMeNo so the rotation carries on at the next
    /// launch.
    /// </summary>
    public int TryMeNo;
    /// <summary>
    /// Slot of the running game, skipped by TryMeFindNext so the banner never lands on it. Awake
    /// sets it to a value from 2 to 12 from SceneController's game flags; if no flag is set it
    /// keeps its serialized value.
    /// </summary>
    public int IsMeNo;
    public MenuMainLoop SceneController;
    /// <summary>
    /// Per-slot allow lists, indexed like TryMeReplaceSprite; a true entry lets TryMeNext stop on
    /// that slot. Each list in use must be at least as long as TryMeReplaceSprite, or the while
    /// loops index past its end. The size-30 initializers are replaced by whatever the Inspector
    /// serializes.
    /// </summary>
    public bool[] AndroidTryMe = new bool[30];
    /// <summary>
    /// Read when AmazonVersion is set and AmazonUnderVersion is not.
    /// </summary>
    public bool[] KindleTryMe = new bool[30];
    /// <summary>
    /// Takes precedence over KindleTryMe when both Amazon flags are set, because AmazonUnderVersion
    /// is tested first.
    /// </summary>
    public bool[] AmazonUnderTryMe = new bool[30];
    public bool[] AmazonAndroidTryMe = new bool[30];
    public bool[] IOSTryMe = new bool[30];
    public bool[] MacTryMe = new bool[30];
    /// <summary>
    /// Its length is the wrap point for TryMeFindNext; with 30 entries the slots run 0 to 29 and
    /// then back to 0.
    /// </summary>
    public Sprite[] TryMeReplaceSprite = new Sprite[30];

    /// <summary>
    /// Runs once when the component loads, before OnEnable. IsMeNo has to be set before the first
    /// TryMeNext so the running game's slot is already excluded.
    /// </summary>
    void Awake()
    {
        // Restores the slot shown last session, before OnEnable's slide-in advances it. GetInt
        // returns 0 when the key is missing, so a first run starts from slot 0.
        TryMeNo = PlayerPrefs.GetInt("TryMeNo");
        // These are separate ifs, so if several game flags are true the last one in this order
        // decides IsMeNo.
        if (SceneController.AssassinGame)
        {
            IsMeNo = 2;                   
        }
        if (SceneController.ZombieFortress)
        {
            IsMeNo = 3;
        }
        if (SceneController.IceAgeGame)
        {
            IsMeNo = 4;
        }
        if (SceneController.ZombieDinoGame)
        {
            IsMeNo = 5;
        }
        if (SceneController.Dino2Game)
        {
            IsMeNo = 6;
        }
        if (SceneController.Safari2Game)
        {
            IsMeNo = 7;
        }
        if (SceneController.ZombieIceAgeGame)
        {
            IsMeNo = 8;
        }
        if (SceneController.TrophyHuntGame)
        {
            IsMeNo = 9;
        }
        if (SceneController.DinoSafariGame)
        {
            IsMeNo = 10;
        }
        if (SceneController.ZombieSafariGame)
        {
            IsMeNo = 11;
        }
        if (SceneController.Safari4x4Game)
        {
            IsMeNo = 12;
        }
        // Advances once here. When the object starts active, OnEnable runs right after Awake and
        // advances again, so on those builds the first visible slot is two advances past the saved
        // one.
        TryMeNext();
    }

    /// <summary>
    /// Runs each time the object or component is enabled again, so every reopening of the menu
    /// shows the next slot.
    /// </summary>
    void OnEnable()
    {
        // Skipped on the Win10 and FB builds, so those builds only advance when Awake runs.
        if (!SceneController.Win10Version && !SceneController.FBVersion)
        {
            TryMeSlideIn();
        }
    }

    /// <summary>
    /// Picks and shows the next slot before the clip starts, so the banner slides in already
    /// showing the new sprite.
    /// </summary>
    public void TryMeSlideIn()
    {
        TryMeNext();
        TryMeAnimation.Play("TryMeSlideIn");
    }

    /// <summary>
    /// Plays only the exit clip; TryMeNo, the sprite and TryMeObj's active state stay as they are.
    /// </summary>
    public void TryMeSlideOut()
    {
        TryMeAnimation.Play("TryMeSlideOut");
    }

    /// <summary>
    /// Moves TryMeNo one step with wrap-around and steps once more if it lands on IsMeNo. Example
    /// with 30 sprites and IsMeNo 2: 1 becomes 2, which equals IsMeNo, so it ends at 3; 29 becomes
    /// 30, which wraps to 0.
    /// </summary>
    public void TryMeFindNext()
    {
        TryMeNo += 1;
        if (TryMeNo >= TryMeReplaceSprite.Length)
        {
            TryMeNo = 0;
        }
        // One extra step is enough when the array has more than one entry, since the slot after
        // IsMeNo can't equal it.
        if (TryMeNo == IsMeNo)
        {
            TryMeNo += 1;
            // The wrap is repeated because the extra step can also run past the end: with IsMeNo
            // 29, 28 goes to 29 and then to 0.
            if (TryMeNo >= TryMeReplaceSprite.Length)
            {
                TryMeNo = 0;
            }
        }
    }

    /// <summary>
    /// Advances at least one slot and keeps advancing until the active platform's allow list is
    /// true at TryMeNo, then stores the index and sets the sprite. If none of AndroidVersion,
    /// MacVersion or IosVersion is set, TryMeNo stays as it is but is still saved and drawn.
    /// </summary>
    public void TryMeNext()
    {
        // Activates the banner root first, so a hidden banner becomes visible whenever a slot is
        // picked, including from Awake.
        TryMeObj.SetActive(true);
        if (SceneController.AndroidVersion)
        {
            // AmazonUnderVersion is tested before AmazonVersion, the same order TryMeClicked uses,
            // so the allow list and the URL table picked for a build match.
            if (SceneController.AmazonUnderVersion)
            {
                TryMeFindNext();
                // Each loop ends only on a true entry other than IsMeNo, so the list in use needs
                // at least one such entry or the loop never returns.
                while (AmazonUnderTryMe[TryMeNo] == false)
                {
                    TryMeFindNext();
                }
            }
            else if (SceneController.AmazonVersion)
            {
                TryMeFindNext();
                while (KindleTryMe[TryMeNo] == false)
                {
                    TryMeFindNext();
                }
            }
            else
            {
                TryMeFindNext();
                while (AndroidTryMe[TryMeNo] == false)
                {
                    TryMeFindNext();
                }
            }
        }
        // The platform checks are separate ifs, not else-ifs, so a build with both AndroidVersion
        // and MacVersion set advances once in each block.
        if (SceneController.MacVersion)
        {
            TryMeFindNext();
            while (MacTryMe[TryMeNo] == false)
            {
                TryMeFindNext();
            }
        }
        if (SceneController.IosVersion)
        {
            TryMeFindNext();
            while (IOSTryMe[TryMeNo] == false)
            {
                TryMeFindNext();
            }
        }
        // Stored after every advance, and Save writes PlayerPrefs out right away, so the next
        // launch's Awake loads this slot.
        PlayerPrefs.SetInt("TryMeNo", TryMeNo);
        PlayerPrefs.Save();
        // After TryMeFindNext the index is always below TryMeReplaceSprite's length. When no
        // platform block runs, the value loaded from PlayerPrefs is used without a check.
        TryMeSprite.sprite = TryMeReplaceSprite[TryMeNo];
    }

    /// <summary>
    /// Opens the store page for the slot on show, with the URL chosen first by platform flag and
    /// then by TryMeNo. Slots with no matching case open nothing. Because the platform checks are
    /// separate ifs, each set flag can open its own URL.
    /// </summary>
    public void TryMeClicked()
    {
        if (SceneController.UniversalVersion)
        {
            // With int arguments Range leaves out the upper bound, so Device is 1 or 2 with equal
            // odds; 2 takes the iPad table and 1 the iPhone table.
            int Device = UnityEngine.Random.Range(1, 3);
            if (Device == 2)
            {
            //Ipad
			   if (TryMeNo == 0)
			   {
			      Application.OpenURL("https://itunes.apple.com/app/safari-slider-for-ipad-free/id616838707?mt=8");
			   }
			   if (TryMeNo == 2)
			   {
			      Application.OpenURL("https://itunes.apple.com/app/dinosaur-assassin-for-ipad/id665733862?mt=8");
			   }
			   if (TryMeNo == 7)
			   {
			      Application.OpenURL("https://itunes.apple.com/app/4x4-safari-2-for-ipad-free/id552798332?mt=8");
			   }
			   if (TryMeNo == 10)
			   {
			      Application.OpenURL("https://itunes.apple.com/app/dinosaur-safari-for-ipad-free/id467607764?mt=8");
			   }
			   if (TryMeNo == 12)
			   {
			      Application.OpenURL("https://itunes.apple.com/app/4x4-safari-for-ipad/id498796455?mt=8");
			   }
			   if (TryMeNo == 13)
			   {
				   Application.OpenURL("https://itunes.apple.com/app/dinosaur-slider-for-ipad-free/id616885975?mt=8");
			   }
            }
            else
            {
            //Iphone
                if (TryMeNo == 0)
                {
                    Application.OpenURL("https://itunes.apple.com/app/safari-slider-free/id458801724?mt=8");
                }
                if (TryMeNo == 2)
                {
                    Application.OpenURL("https://itunes.apple.com/app/dinosaur-assassin/id665733177?mt=8");
                }
                if (TryMeNo == 7)
                {
                    Application.OpenURL("https://itunes.apple.com/app/4x4-safari-2-free/id552798188?mt=8");
                }
                if (TryMeNo == 10)
                {
                    Application.OpenURL("https://itunes.apple.com/app/dinosaur-safari-free/id458239646?mt=8");
                }
                if (TryMeNo == 12)
                {
                    Application.OpenURL("https://itunes.apple.com/app/4x4-safari/id398259537?mt=8");
                }
                if (TryMeNo == 13)
                {
                    Application.OpenURL("https://itunes.apple.com/app/dinosaur-slider/id455969908?mt=8");
                }
            }
			// These slots sit outside the device split, so both rolls open the same link for them.
			if (TryMeNo == 1)
			{
				Application.OpenURL("https://itunes.apple.com/app/jurassic-free-fall/id924169929?mt=8");
			}
			if (TryMeNo == 3)
			{
				Application.OpenURL("https://itunes.apple.com/app/zombie-fortress/id950709484?mt=8");
			}
			if (TryMeNo == 4)
			{
				Application.OpenURL("https://itunes.apple.com/app/ice-age-hunter/id765749606?mt=8");
			}
			if (TryMeNo == 5)
			{
				Application.OpenURL("https://itunes.apple.com/app/zombe-fortress-dino/id950709912?mt=8");
			}
			if (TryMeNo == 6)
			{
				Application.OpenURL("https://itunes.apple.com/app/dino-safari-2/id765834179?mt=8");
			}			
			if (TryMeNo == 8)
			{
				Application.OpenURL("https://itunes.apple.com/app/zombie-fortress-ice-age/id950715245?mt=8");
			}
			if (TryMeNo == 9)
			{
				Application.OpenURL("https://itunes.apple.com/app/trophy-hunt-free/id765813973?mt=8");
			}
			if (TryMeNo == 11)
			{
				Application.OpenURL("https://itunes.apple.com/app/zombie-fortress-safari/id950715482?mt=8");
			}
			if (TryMeNo == 14)
			{
				Application.OpenURL("https://itunes.apple.com/app/zombie-fortress-trophy/id950715570?mt=8");
			}
			if (TryMeNo == 15)
			{
				Application.OpenURL("https://itunes.apple.com/app/wizard-vs-zombie-free-fall/id1042608911?mt=8");
			}
			if (TryMeNo == 16)
			{
				Application.OpenURL("https://itunes.apple.com/app/assassin-vs-mummies-free-fall/id1054136192?mt=8");
			}
			if (TryMeNo == 17)
			{
				Application.OpenURL("https://itunes.apple.com/app/jurassic-dino-kids/id1141725321?mt=8");
			}
			if (TryMeNo == 18)
			{
				Application.OpenURL("https://itunes.apple.com/app/frozen-dragon-gems/id1182092520?mt=8");
			}
			if (TryMeNo == 19)
			{
				Application.OpenURL("https://itunes.apple.com/app/frozen-dragon-gems/id1182092520?mt=8");
			}
        }
        // Within each table every if tests a different TryMeNo, so at most one URL opens per
        // table.
        if (SceneController.AndroidVersion)
        {
            if (SceneController.AmazonUnderVersion)
            {
                if (TryMeNo == 0)
                {
                    Application.OpenURL("market://details?id=com.bravetia.androidsafarisliderfree");
                }
                if (TryMeNo == 1)
                {
                    Application.OpenURL("market://details?id=com.hunt2kgames.jurassicfreefall");
                }
                if (TryMeNo == 2)
                {
                    Application.OpenURL("amzn://apps/android?p=com.cds.dinosaurassassinprokindle.underground");
                }
                if (TryMeNo == 3)
                {
                    Application.OpenURL("amzn://apps/android?p=com.cds.zombiefortressproamazon.underground");
                }
                if (TryMeNo == 4)
                {
                    Application.OpenURL("amzn://apps/android?p=com.am.iceagehunterprokindle.underground");
                }
                if (TryMeNo == 5)
                {
                    Application.OpenURL("amzn://apps/android?p=com.cds.zombiedinoproamazon.underground");
                }
                if (TryMeNo == 6)
                {
                    Application.OpenURL("amzn://apps/android?p=com.am.dinosafari2proamazon.underground");
                }
                if (TryMeNo == 7)
                {
                    Application.OpenURL("amzn://apps/android?p=com.am.safari2prokindle.underground");
                }
                if (TryMeNo == 8)
                {
                    Application.OpenURL("amzn://apps/android?p=com.cds.zombieiceagiproamazon.underground");
                }
                if (TryMeNo == 9)
                {
                    Application.OpenURL("amzn://apps/android?p=com.am.trophyhuntprokindle.underground");
                }
                if (TryMeNo == 10)
                {
                    Application.OpenURL("amzn://apps/android?p=com.cds.dinosaursafariprokindle.underground");
                }
                if (TryMeNo == 11)
                {
                    Application.OpenURL("amzn://apps/android?p=com.cds.zombiesafariproamazon.underground");
                }
                if (TryMeNo == 12)
                {
                    Application.OpenURL("amzn://apps/android?p=com.cds.safari4x4prokindle.underground");
                }
                if (TryMeNo == 13)
                {
                    Application.OpenURL("market://details?id=com.bravetia.dinosliderandroidfree");
                }
                if (TryMeNo == 14)
                {
                    Application.OpenURL("amzn://apps/android?p=com.cds.zombietrophyproamazon.underground");
                }
            }
            else if (SceneController.AmazonVersion)
            {
                if (TryMeNo == 0)
                {
                    Application.OpenURL("amzn://apps/android?p=");
                }
                if (TryMeNo == 1)
                {
                    Application.OpenURL("amzn://apps/android?p=com.hunt2kgames.jurassicfreefallkindle");
                }
                if (TryMeNo == 2)
                {
                    Application.OpenURL("amzn://apps/android?p=com.ixdaro.dinosaurassassinkindle");
                }
                if (TryMeNo == 3)
                {
                    Application.OpenURL("amzn://apps/android?p=");
                }
                if (TryMeNo == 4)
                {
                    Application.OpenURL("amzn://apps/android?p=com.ixdaro.icegaehunterkindle");
                }
                if (TryMeNo == 5)
                {
                    Application.OpenURL("amzn://apps/android?p=");
                }
                if (TryMeNo == 6)
                {
                    Application.OpenURL("amzn://apps/android?p=com.ixdaro.dinosafarikindle");
                }
                if (TryMeNo == 7)
                {
                    Application.OpenURL("amzn://apps/android?p=com.ixdaro.safarikindle");
                }
                if (TryMeNo == 8)
                {
                    Application.OpenURL("amzn://apps/android?p=");
                }
                if (TryMeNo == 9)
                {
                    Application.OpenURL("amzn://apps/android?p=com.ixdaro.trophyhuntkindle");
                }
                if (TryMeNo == 10)
                {
                    Application.OpenURL("amzn://apps/android?p=com.ixdaro.dinosaursafarikindle");
                }
                if (TryMeNo == 11)
                {
                    Application.OpenURL("amzn://apps/android?p=");
                }
                if (TryMeNo == 12)
                {
                    Application.OpenURL("amzn://apps/android?p=com.ixdaro.4x4safarikindle");
                }
                if (TryMeNo == 13)
                {
                    Application.OpenURL("amzn://apps/android?p=");
                }
                if (TryMeNo == 14)
                {
                    Application.OpenURL("amzn://apps/android?p=");
                }
                if (TryMeNo == 15)
                {
                    Application.OpenURL("amzn://apps/android?p=com.prinorex.wizardzombiefreefall");
                }
                if (TryMeNo == 16)
                {
                    Application.OpenURL("amzn://apps/android?p=com.prinorex.assvsmummiefreefallKindle");
                }
                if (TryMeNo ==17)
                {
                    Application.OpenURL("amzn://apps/android?p=com.prinorex.jurassicdinokids");
                }
                if (TryMeNo == 18)
                {
                    Application.OpenURL("amzn://apps/android?p=com.prinorex.frozendragongems");
                }
                if (TryMeNo == 19)
                {
                    Application.OpenURL("amzn://apps/android?p=com.prinorex.littlemonstergameskindle");
                }
            }
            else
            {
                if (TryMeNo == 0)
                {
                    Application.OpenURL("market://details?id=");
                }
                if (TryMeNo == 1)
                {
                    Application.OpenURL("market://details?id=com.hunt2kgames.jurassicfreefall");
                }
                if (TryMeNo == 2)
                {
                    Application.OpenURL("market://details?id=com.ixdaro.dinosaurassassin");
                }
                if (TryMeNo == 3)
                {
                    Application.OpenURL("market://details?id=");
                }
                if (TryMeNo == 4)
                {
                    Application.OpenURL("market://details?id=com.ixdaro.icegaehunter");
                }
                if (TryMeNo == 5)
                {
                    Application.OpenURL("market://details?id=");
                }
                if (TryMeNo == 6)
                {
                    Application.OpenURL("market://details?id=com.ixdaro.dinosafari");
                }
                if (TryMeNo == 7)
                {
                    Application.OpenURL("market://details?id=com.ixdaro.safari");
                }
                if (TryMeNo == 8)
                {
                    Application.OpenURL("market://details?id=");
                }
                if (TryMeNo == 9)
                {
                    Application.OpenURL("market://details?id=com.ixdaro.trophyhunt");
                }
                if (TryMeNo == 10)
                {
                    Application.OpenURL("market://details?id=com.ixdaro.dinosaursafari");
                }
                if (TryMeNo == 11)
                {
                    Application.OpenURL("market://details?id=");
                }
                if (TryMeNo == 12)
                {
                    Application.OpenURL("market://details?id=com.ixdaro.4x4safari");
                }
                if (TryMeNo == 13)
                {
                    Application.OpenURL("market://details?id=");
                }
                if (TryMeNo == 14)
                {
                    Application.OpenURL("market://details?id=");
                }
                if (TryMeNo == 15)
                {
                    Application.OpenURL("market://details?id=com.prinorex.wizardzombiefreefall");
                }
                if (TryMeNo == 16)
                {
                    Application.OpenURL("market://details?id=com.prinorex.AssvMumfreefall");
                }
                if (TryMeNo == 17)
                {
                    Application.OpenURL("market://details?id=");
                }
                if (TryMeNo == 18)
                {
                    Application.OpenURL("market://details?id=com.prinorex.frozendragongems");
                }
                if (TryMeNo == 19)
                {
                    Application.OpenURL("market://details?id=com.prinorex.littlemonstergames");
                }
            }
        }
        // The Mac table covers fewer slots; a slot on show with no case here, such as 0 or 3,
        // opens nothing when clicked.
        if (SceneController.MacVersion)
        {
            if (TryMeNo == 1)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/jurassic-free-fall-match-3/id970426069?mt=12");
            }
            if (TryMeNo == 2)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/dinosaur-assassin/id969849865?mt=12");
            }
            if (TryMeNo == 4)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/ice-age-hunter/id969809800?mt=12");
            }
            if (TryMeNo == 6)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/dino-safari-2/id969810433?mt=12");
            }
            if (TryMeNo == 7)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/safari-2-free/id969849912?mt=12");
            }
            if (TryMeNo == 9)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/trophy-hunt/id969809817?mt=12");
            }
            if (TryMeNo == 10)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/dinosaur-safari/id969849871?mt=12");
            }
            if (TryMeNo == 12)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/4x4-safari/id969849908?mt=12");
            }
            if (TryMeNo == 15)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/wizard-vs-zombie-free-fall/id1182445136?mt=12");
            }
            if (TryMeNo == 16)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/assassin-vs-mummies-free-fall/id1182443175?mt=12 ");
            }
            if (TryMeNo ==18)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/frozen-dragon-gems/id1182443193?mt=12");
            }
            if (TryMeNo == 19)
            {
                Application.OpenURL("https://itunes.apple.com/us/app/frozen-dragon-gems/id1182443193?mt=12");
            }
        }
        // TryMeNext has no branch for AndroidTVVersion or AmazonTVVersion, so on these builds the
        // slot changes only if a flag that TryMeNext checks is also set. This table covers slots
        // 2, 4, 6, 7, 9, 10 and 12.
        if (SceneController.AndroidTVVersion)
        {
            if (TryMeNo == 2)
            {
                Application.OpenURL("market://details?id=com.bravetia.dinosaurassassinfreetv");
            }
            if (TryMeNo == 4)
            {
                Application.OpenURL("market://details?id=com.cds.iceagehuntertv");
            }
            if (TryMeNo == 6)
            {
                Application.OpenURL("market://details?id=com.cds.dinosafari2tv");
            }
            if (TryMeNo == 7)
            {
                Application.OpenURL("market://details?id=com.bravetia.safari2androidfreetve");
            }
            if (TryMeNo == 9)
            {
                Application.OpenURL("market://details?id=com.trophyhunttv");
            }
            if (TryMeNo == 10)
            {
                Application.OpenURL("market://details?id=com.bravetia.dinosaursafarifreetv");
            }
            if (TryMeNo == 12)
            {
                Application.OpenURL("market://details?id=com.bravetia.jeepsafarifreetv");
            }
        }
        // Covers the same slots as the Android TV table.
        if (SceneController.AmazonTVVersion)
        {
            if (TryMeNo == 2)
            {
                Application.OpenURL("amzn://apps/android?p=com.am.cds.dinosaurassassintv");
            }
            if (TryMeNo == 4)
            {
                Application.OpenURL("amzn://apps/android?p=com.am.iceagehunteramazontv");
            }
            if (TryMeNo == 6)
            {
                Application.OpenURL("amzn://apps/android?p=com.am.dinosafari2amazontv");
            }
            if (TryMeNo == 7)
            {
                Application.OpenURL("amzn://apps/android?p=com.am.safari2amazontv");
            }
            if (TryMeNo == 9)
            {
                Application.OpenURL("amzn://apps/android?p=com.am.trophyhuntamazontv");
            }
            if (TryMeNo == 10)
            {
                Application.OpenURL("amzn://apps/android?p=com.cds.dinosaursafaritv");
            }
            if (TryMeNo == 12)
            {
                Application.OpenURL("amzn://apps/android?p=com.cds.safari4x4tvs");
            }
        }
    }
}
