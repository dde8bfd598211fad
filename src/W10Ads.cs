/*
 * Sets up and runs the ads on the Windows Store platform through the WSANative advertising plugin.
 * It handles full-screen interstitials from two ad types and one Microsoft banner. Start
 * initialises each ad type with app and ad-unit ids chosen from flags on the linked MenuMainLoop:
 * which game, which edition and which device family. Later, RequestAd asks the plugin for
 * interstitials, OnAdReady records which type has one loaded, and AdShow picks a loaded ad,
 * silences the music and shows it. When the plugin raises Completed or Cancelled, the result goes
 * back to the menu or to the in-game loop, depending on Script.MenuScreen at that moment.
 */
using UnityEngine;
using UnityEngine.UI;
using CI.WSANative.Advertising;

/// <summary>
/// Unity calls Start once per enabled instance, so the game, edition and device flags on Script
/// must hold their final values before this component first runs.
/// </summary>
public class W10Ads : MonoBehaviour
{
	public bool VungleTurn;

	/// <summary>
	/// Set by OnAdReady when the plugin reports a loaded ad of the Vungle type, and cleared by
	/// AdShow just before that ad is shown. While it is true, RequestAd does not ask for another.
	/// </summary>
	[Header ("Vungle Video")]
	public bool isVungleReadyAd;

	/// <summary>
	/// Despite the header, this flag tracks the Microsoft interstitial, not the banner; no banner
	/// method reads it. OnAdReady sets it, and RequestAd clears it at the start of every call.
	/// AdShow reads it but never clears it.
	/// </summary>
	[Header ("Microsoft Banner Ads")]
	public bool isMicroSoftReadyAd;
	[Header ("Microsoft Video Ads")]
	public bool isMicroSoftVideoReadyAd;

	/// <summary>
	/// Supplies every game, edition, device and screen flag, plus the music source and the result
	/// callbacks. Start dereferences it at once, so it must be assigned in the inspector or Start
	/// throws a NullReferenceException.
	/// </summary>
	public MenuMainLoop Script;

	public Text VungleReadyText;
	public Text MicrosoftReadyText;

	/// <summary>
	/// Interstitial app ids for the Vungle type, three per game: free, pro and unlocked.
	/// CreateVungleAd picks one by edition and game. As with any serialized public field, values
	/// set in the inspector replace these initialisers.
	/// </summary>
	[Header ("Safari")]
	public string SafariFree = "YOUR_VUNGLE_APP_ID_SAFARI_FREE";
	public string SafariPro = "YOUR_VUNGLE_APP_ID_SAFARI_PRO";
	public string SafariUnlocked = "YOUR_VUNGLE_APP_ID_SAFARI_UNLOCKED";

	[Header ("Safari 2")]
	public string Safari2Free = "YOUR_VUNGLE_APP_ID_SAFARI2_FREE";
	public string Safari2Pro = "YOUR_VUNGLE_APP_ID_SAFARI2_PRO";
	public string Safari2Unlocked = "YOUR_VUNGLE_APP_ID_SAFARI2_UNLOCKED";

	[Header ("Dino Safari 2")]
	public string DinoSafari2Free = "YOUR_VUNGLE_APP_ID_DINOSAFARI2_FREE";
	public string DinoSafari2Pro = "YOUR_VUNGLE_APP_ID_DINOSAFARI2_PRO";
	public string DinoSafari2Unlocked = "YOUR_VUNGLE_APP_ID_DINOSAFARI2_UNLOCKED";

	[Header ("Dinosaur Assassin")]
	public string DinosaurAssassinFree = "YOUR_VUNGLE_APP_ID_DINOSAURASSASSIN_FREE";
	public string DinosaurAssassinPro = "YOUR_VUNGLE_APP_ID_DINOSAURASSASSIN_PRO";
	public string DinosaurAssassinUnlocked = "YOUR_VUNGLE_APP_ID_DINOSAURASSASSIN_UNLOCKED";

	[Header ("Dinosaur Safari")]
	public string DinosaurSafariFree = "YOUR_VUNGLE_APP_ID_DINOSAURSAFARI_FREE";
	public string DinosaurSafariPro = "YOUR_VUNGLE_APP_ID_DINOSAURSAFARI_PRO";
	public string DinosaurSafariUnlocked = "YOUR_VUNGLE_APP_ID_DINOSAURSAFARI_UNLOCKED";

	[Header ("Ice Age Hunter")]
	public string IceAgeHunterFree = "YOUR_VUNGLE_APP_ID_ICEAGE_FREE";
	public string IceAgeHunterPro = "YOUR_VUNGLE_APP_ID_ICEAGE_PRO";
	public string IceAgeHunterUnlocked = "YOUR_VUNGLE_APP_ID_ICEAGE_UNLOCKED";

	[Header ("Trophy Hunt")]
	public string TrophyHuntFree = "YOUR_VUNGLE_APP_ID_TROPHYHUNT_FREE";
	public string TrophyHuntPro = "YOUR_VUNGLE_APP_ID_TROPHYHUNT_PRO";
	public string TrophyHuntUnlocked = "YOUR_VUNGLE_APP_ID_TROPHYHUNT_UNLOCKED";

	/// <summary>
	/// Banner app ids, one set for mobile and one for tablet/PC, with no split by edition.
	/// InitialiseBannerMicrosoftAd reads only these two groups.
	/// </summary>
	[Header ("Mobile Banner")]
	public string SafariMobileBannerAppID = "YOUR_MS_APP_ID_SAFARI_MOBILE_FREE";
	public string Safari2MobileBannerAppID = "YOUR_MS_APP_ID_SAFARI2_MOBILE_FREE";
	public string DinoSafari2MobileBannerAppID = "YOUR_MS_APP_ID_DINOSAFARI2_MOBILE_FREE";
	public string DinosaurAssassinMobileBannerAppID = "YOUR_MS_APP_ID_DINOSAURASSASSIN_MOBILE_FREE";
	public string DinosaurSafariMobileBannerAppID = "YOUR_MS_APP_ID_DINOSAURSAFARI_MOBILE_FREE";
	public string IceAgeMobileBannerAppID = "YOUR_MS_APP_ID_ICEAGE_MOBILE_FREE";
	public string TrophyHuntMobileBannerAppID = "YOUR_MS_APP_ID_TROPHYHUNT_MOBILE_FREE";

	[Header ("Tablet/PC Banner")]
	public string SafariTabletBannerAppID = "YOUR_MS_APP_ID_SAFARI_TABLET_FREE";
	public string Safari2TabletBannerAppID = "YOUR_MS_APP_ID_SAFARI2_TABLET_FREE";
	public string DinoSafari2TabletBannerAppID = "YOUR_MS_APP_ID_DINOSAFARI2_TABLET_FREE";
	public string DinosaurAssassinTabletBannerAppID = "YOUR_MS_APP_ID_DINOSAURASSASSIN_TABLET_FREE";
	public string DinosaurSafariTabletBannerAppID = "YOUR_MS_APP_ID_DINOSAURSAFARI_TABLET_FREE";
	public string IceAgeTabletBannerAppID = "YOUR_MS_APP_ID_ICEAGE_TABLET_FREE";
	public string TrophyHuntTabletBannerAppID = "YOUR_MS_APP_ID_TROPHYHUNT_TABLET_FREE";

	/// <summary>
	/// Microsoft interstitial app ids in six groups of seven: each device family (mobile, or
	/// tablet/PC) for each edition (free, pro, unlocked). Each Initialise call in
	/// CreateInterstitialMicrosoftAd pairs one of these fields with an ad-unit string written at
	/// that call.
	/// </summary>
	[Header ("Mobile Video Free")]
	public string SafariMobileVideoAppID = "YOUR_MS_APP_ID_SAFARI_MOBILE_FREE";
	public string Safari2MobileVideoAppID = "YOUR_MS_APP_ID_SAFARI2_MOBILE_FREE";
	public string DinoSafari2MobileVideoAppID = "YOUR_MS_APP_ID_DINOSAFARI2_MOBILE_FREE";
	public string DinosaurAssassinMobileVideoAppID = "YOUR_MS_APP_ID_DINOSAURASSASSIN_MOBILE_FREE";
	public string DinosaurSafariMobileVideoAppID = "YOUR_MS_APP_ID_DINOSAURSAFARI_MOBILE_FREE";
	public string IceAgeMobileVideoAppID = "YOUR_MS_APP_ID_ICEAGE_MOBILE_FREE";
	public string TrophyHuntMobileVideoAppID = "YOUR_MS_APP_ID_TROPHYHUNT_MOBILE_FREE";

	[Header ("Tablet/PC Video Free")]
	public string SafariTabletVideoAppID = "YOUR_MS_APP_ID_SAFARI_TABLET_FREE";
	public string Safari2TabletVideoAppID = "YOUR_MS_APP_ID_SAFARI2_TABLET_FREE";
	public string DinoSafari2TabletVideoAppID = "YOUR_MS_APP_ID_DINOSAFARI2_TABLET_FREE";
	public string DinosaurAssassinTabletVideoAppID = "YOUR_MS_APP_ID_DINOSAURASSASSIN_TABLET_FREE";
	public string DinosaurSafariTabletVideoAppID = "YOUR_MS_APP_ID_DINOSAURSAFARI_TABLET_FREE";
	public string IceAgeTabletVideoAppID = "YOUR_MS_APP_ID_ICEAGE_TABLET_FREE";
	public string TrophyHuntTabletVideoAppID = "YOUR_MS_APP_ID_TROPHYHUNT_TABLET_FREE";

	[Header ("Mobile Video Pro")]
	public string SafariProMobileVideoAppID = "YOUR_MS_APP_ID_SAFARI_MOBILE_PRO";
	public string Safari2ProMobileVideoAppID = "YOUR_MS_APP_ID_SAFARI2_MOBILE_PRO";
	public string DinoSafari2ProMobileVideoAppID = "YOUR_MS_APP_ID_DINOSAFARI2_MOBILE_PRO";
	public string DinosaurAssassinProMobileVideoAppID = "YOUR_MS_APP_ID_DINOSAURASSASSIN_MOBILE_PRO";
	public string DinosaurSafariProMobileVideoAppID = "YOUR_MS_APP_ID_DINOSAURSAFARI_MOBILE_PRO";
	public string IceAgeProMobileVideoAppID = "YOUR_MS_APP_ID_ICEAGE_MOBILE_PRO";
	public string TrophyHuntProMobileVideoAppID = "YOUR_MS_APP_ID_TROPHYHUNT_MOBILE_PRO";

	[Header ("Tablet/PC Video Pro")]
	public string SafariProTabletVideoAppID = "YOUR_MS_APP_ID_SAFARI_TABLET_PRO";
	public string Safari2ProTabletVideoAppID = "YOUR_MS_APP_ID_SAFARI2_TABLET_PRO";
	public string DinoSafari2ProTabletVideoAppID = "YOUR_MS_APP_ID_DINOSAFARI2_TABLET_PRO";
	public string DinosaurAssassinProTabletVideoAppID = "YOUR_MS_APP_ID_DINOSAURASSASSIN_TABLET_PRO";
	public string DinosaurSafariProTabletVideoAppID = "YOUR_MS_APP_ID_DINOSAURSAFARI_TABLET_PRO";
	public string IceAgeProTabletVideoAppID = "YOUR_MS_APP_ID_ICEAGE_TABLET_PRO";
	public string TrophyHuntProTabletVideoAppID = "YOUR_MS_APP_ID_TROPHYHUNT_TABLET_PRO";

	[Header ("Mobile Video Unlocked")]
	public string SafariUnlockedMobileVideoAppID = "YOUR_MS_APP_ID_SAFARI_MOBILE_UNLOCKED";
	public string Safari2UnlockedMobileVideoAppID = "YOUR_MS_APP_ID_SAFARI2_MOBILE_UNLOCKED";
	public string DinoSafari2UnlockedMobileVideoAppID = "YOUR_MS_APP_ID_DINOSAFARI2_MOBILE_UNLOCKED";
	public string DinosaurAssassinUnlockedMobileVideoAppID = "YOUR_MS_APP_ID_DINOSAURASSASSIN_MOBILE_UNLOCKED";
	public string DinosaurSafariUnlockedMobileVideoAppID = "YOUR_MS_APP_ID_DINOSAURSAFARI_MOBILE_UNLOCKED";
	public string IceAgeUnlockedMobileVideoAppID = "YOUR_MS_APP_ID_ICEAGE_MOBILE_UNLOCKED";
	public string TrophyHuntUnlockedMobileVideoAppID = "YOUR_MS_APP_ID_TROPHYHUNT_MOBILE_UNLOCKED";

	[Header ("Tablet/PC Video Unlocked")]
	public string SafariUnlockedTabletVideoAppID = "YOUR_MS_APP_ID_SAFARI_TABLET_UNLOCKED";
	public string Safari2UnlockedTabletVideoAppID = "YOUR_MS_APP_ID_SAFARI2_TABLET_UNLOCKED";
	public string DinoSafari2UnlockedTabletVideoAppID = "YOUR_MS_APP_ID_DINOSAFARI2_TABLET_UNLOCKED";
	public string DinosaurAssassinUnlockedTabletVideoAppID = "YOUR_MS_APP_ID_DINOSAURASSASSIN_TABLET_UNLOCKED";
	public string DinosaurSafariUnlockedTabletVideoAppID = "YOUR_MS_APP_ID_DINOSAURSAFARI_TABLET_UNLOCKED";
	public string IceAgeUnlockedTabletVideoAppID = "YOUR_MS_APP_ID_ICEAGE_TABLET_UNLOCKED";
	public string TrophyHuntUnlockedTabletVideoAppID = "YOUR_MS_APP_ID_TROPHYHUNT_TABLET_UNLOCKED";


	/// <summary>
	/// Initialises both interstitial types and then the banner, but requests no ad. Nothing can be
	/// shown until RequestAd has run and OnAdReady has fired for at least one type.
	/// </summary>
	public void Start()
	{
		CreateVungleAd ();
		CreateInterstitialMicrosoftAd ();
		InitialiseBannerMicrosoftAd ();
	}

	public void OnDisable()
	{
	}

	/// <summary>
	/// Chooses the app id by edition first and game second. The edition test is an if/else-if/else
	/// chain: FreeVersion wins over AllUnlockedVersion, and when neither is set the Pro ids are
	/// used. The game tests inside are independent ifs. With no game flag set, no Initialise call
	/// is made; with two set, Initialise runs twice in the listed order. The third argument is an
	/// empty string here, while the Microsoft calls pass an ad-unit id.
	/// </summary>
	public void CreateVungleAd()
	{
		if (Script.FreeVersion) {
			if (Script.Safari4x4Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, SafariFree, "");
			}

			if (Script.Safari2Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, Safari2Free, "");
			}

			if (Script.Dino2Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinoSafari2Free, "");
			}

			if (Script.AssassinGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinosaurAssassinFree, "");
			}

			if (Script.DinoSafariGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinosaurSafariFree, "");
			}

			if (Script.IceAgeGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, IceAgeHunterFree, "");
			}

			if (Script.TrophyHuntGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, TrophyHuntFree, "");
			}
		}
		else if (Script.AllUnlockedVersion) {
			// Reached only when FreeVersion is false.
			if (Script.Safari4x4Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, SafariUnlocked, "");
			}

			if (Script.Safari2Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, Safari2Unlocked, "");
			}

			if (Script.Dino2Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinoSafari2Unlocked, "");
			}

			if (Script.AssassinGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinosaurAssassinUnlocked, "");
			}

			if (Script.DinoSafariGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinosaurSafariUnlocked, "");
			}

			if (Script.IceAgeGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, IceAgeHunterUnlocked, "");
			}

			if (Script.TrophyHuntGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, TrophyHuntUnlocked, "");
			}
		} else {
			// Fallback branch: runs whenever both FreeVersion and AllUnlockedVersion are false.
			if (Script.Safari4x4Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, SafariPro, "");
			}

			if (Script.Safari2Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, Safari2Pro, "");
			}

			if (Script.Dino2Game) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinoSafari2Pro, "");
			}

			if (Script.AssassinGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinosaurAssassinPro, "");
			}

			if (Script.DinoSafariGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, DinosaurSafariPro, "");
			}

			if (Script.IceAgeGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, IceAgeHunterPro, "");
			}

			if (Script.TrophyHuntGame) {
				WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Vungle, TrophyHuntPro, "");
			}
		}
	}

	/// <summary>
	/// Asks the plugin to load interstitials and returns at once; results arrive later through
	/// OnAdReady. Call it before AdShow, and again after each show to refill the ad that was used.
	/// </summary>
	public void RequestAd()
	{
		// Cleared before the request, so AdShow cannot pick the Microsoft type again until this
		// request reports a fresh ad.
		isMicroSoftReadyAd = false;

		// Only this handler sets the ready flags. The flags stay false until the plugin reports a
		// loaded ad, so AdShow does nothing until then. Removing it first keeps one subscription.
		WSANativeInterstitialAd.AdReady -= OnAdReady;
		WSANativeInterstitialAd.AdReady += OnAdReady;

		// Skipped while a loaded Vungle-type ad is still waiting to be shown, so a ready ad is
		// kept rather than requested again.
		if (!isVungleReadyAd) 
		{
			WSANativeInterstitialAd.RequestAd (WSAInterstitialAdType.Vungle);
		}

		// The Microsoft type is requested on every call, whatever the flags say.
		WSANativeInterstitialAd.RequestAd (WSAInterstitialAdType.Microsoft);
	}

	/// <summary>
	/// Runs on the plugin's AdReady event, which RequestAd subscribes. Each adType raises only its
	/// own flag, and any other type leaves both flags unchanged. This handler only sets flags and
	/// never clears them.
	/// </summary>
	private void OnAdReady(WSAInterstitialAdType adType)
	{
		// Microsoft ad is now ready to be displayed
		if (adType == WSAInterstitialAdType.Microsoft) 
		{
			isMicroSoftReadyAd = true;
		}

		if (adType == WSAInterstitialAdType.Vungle) 
		{

			isVungleReadyAd = true;


		}
	}

	/// <summary>
	/// Picks the listener by screen: on the menu, the upgrade path; otherwise the in-game path
	/// through Script.MainLoop. OnVideoCompleted and OnVideoCancelled repeat the same MenuScreen
	/// test, so the pause and the result reach the same side as long as MenuScreen does not change
	/// while the ad plays.
	/// </summary>
	public void PauseAudio()
	{
		if (Script.MenuScreen) {
			PauseUgradeAudio ();
		} else {
			PauseDieAudio ();
		}
	}

	/// <summary>
	/// Shows at most one interstitial per call. With neither flag set, it returns before
	/// subscribing any handler or pausing audio, so the caller gets no Completed or Cancelled
	/// callback in that case.
	/// </summary>
	public void AdShow()
	{
		if (!isVungleReadyAd && !isMicroSoftReadyAd) {
			return;
		}

		// Removing each handler before adding it leaves one subscription of each, however many
		// times AdShow runs. A finished ad then triggers one result callback, not one per earlier
		// call.
		WSANativeInterstitialAd.Completed -= OnVideoCompleted;
		WSANativeInterstitialAd.Completed += OnVideoCompleted;

		WSANativeInterstitialAd.Cancelled -= OnVideoCancelled;
		WSANativeInterstitialAd.Cancelled += OnVideoCancelled;
			
		// Both types are loaded, so a random draw decides which one to show.
		if (isVungleReadyAd && isMicroSoftReadyAd) 
		{
			// Random.Range with int arguments excludes the maximum, so the result runs from 0 to
			// 10, eleven outcomes. Values 0 to 4 (five of eleven, about 45%) show the Vungle type.
			// Values 5 to 10 (six of eleven, about 55%) show the Microsoft type.
			int RandomVideoChoice = Random.Range (0, 11);

			if (RandomVideoChoice < 5) 
			{
				// Audio is paused before ShowAd, so the listener is told before the ad starts.
				PauseAudio ();

				// A shown Vungle ad is spent: the next RequestAd asks for a new one.
				isVungleReadyAd = false;
				WSANativeInterstitialAd.ShowAd (WSAInterstitialAdType.Vungle);
			} 
			else 
			{
				PauseAudio ();

				// Only the Vungle flag is cleared before showing; isMicroSoftReadyAd stays true
				// until the next RequestAd.
				WSANativeInterstitialAd.ShowAd (WSAInterstitialAdType.Microsoft);
			}

		} 
		else if (isVungleReadyAd) 
		{
			// Only one type is loaded here, so it is used without a draw, and its flag is cleared
			// as in the draw branch.
			PauseAudio ();

			isVungleReadyAd = false;
			WSANativeInterstitialAd.ShowAd (WSAInterstitialAdType.Vungle);
		} 
		else if (isMicroSoftReadyAd) 
		{
			// Leaves isMicroSoftReadyAd as it is; only RequestAd clears it.
			PauseAudio ();

			WSANativeInterstitialAd.ShowAd (WSAInterstitialAdType.Microsoft);
		}
	}

	/// <summary>
	/// Runs on the plugin's Completed event for either ad type and does not look at adType. On the
	/// menu it calls UpgradeVideoSucuess on Script; otherwise it calls DieVideoSuccuess on
	/// Script.MainLoop.
	/// </summary>
	private void OnVideoCompleted(WSAInterstitialAdType adType)
	{
		if (Script.MenuScreen) {
			Script.UpgradeVideoSucuess ();
		}
		else
		{
			Script.MainLoop.DieVideoSuccuess ();
		}
	}

	/// <summary>
	/// Counterpart of OnVideoCompleted for the Cancelled event. It makes the same MenuScreen test
	/// and calls the failure method on the same target.
	/// </summary>
	private void OnVideoCancelled(WSAInterstitialAdType adType)
	{
		if (Script.MenuScreen) {
			Script.UpgradeVideoFailed ();
		}
		else
		{
			Script.MainLoop.DieVideoFailed ();
		}
	}


	/// <summary>
	/// Used for ads started from the menu. It zeroes the volume of Script.MusicTheme, stops it,
	/// then notifies Script.PauseVideoListener. Neither this method nor PauseDieAudio restores the
	/// volume or restarts the theme.
	/// </summary>
	public void PauseUgradeAudio()
	{
		Script.MusicTheme.volume = 0;

		Script.MusicTheme.Stop ();

		Script.PauseVideoListener ();
	}
	/// <summary>
	/// In-game counterpart of PauseUgradeAudio. It handles the music the same way but notifies the
	/// PauseVideoListener on Script.MainLoop instead of Script.
	/// </summary>
	public void PauseDieAudio()
	{
		Script.MusicTheme.volume = 0;

		Script.MusicTheme.Stop ();

		Script.MainLoop.PauseVideoListener ();
	}


	#region Microsoft Ads
	/// <summary>
	/// Uses the same selection shape as CreateVungleAd, with device family added as an outer layer.
	/// The mobile block and the tablet/PC block are separate ifs, not else-if. If
	/// Win10MobileVersion and either the tablet or PC flag are both set, the mobile ids are
	/// initialised first and a second call with the tablet/PC ids follows. If no device flag is
	/// set, no Microsoft interstitial is initialised.
	/// </summary>
	public void CreateInterstitialMicrosoftAd()
	{
		// Example: with Win10MobileVersion, FreeVersion and IceAgeGame set and every other flag
		// false, this makes exactly one call, with IceAgeMobileVideoAppID and the ad-unit string
		// on that line.
		if (Script.Win10MobileVersion) {
			if (Script.FreeVersion) {
				if (Script.Safari4x4Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, SafariMobileVideoAppID, "YOUR_AD_UNIT_ID_SAFARI_MOBILE_VIDEO_FREE");
				}

				if (Script.Safari2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, Safari2MobileVideoAppID, "YOUR_AD_UNIT_ID_SAFARI2_MOBILE_VIDEO_FREE");
				}

				if (Script.Dino2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinoSafari2MobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAFARI2_MOBILE_VIDEO_FREE");
				}

				if (Script.AssassinGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurAssassinMobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURASSASSIN_MOBILE_VIDEO_FREE");
				}

				if (Script.DinoSafariGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurSafariMobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURSAFARI_MOBILE_VIDEO_FREE");
				}

				if (Script.IceAgeGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, IceAgeMobileVideoAppID, "YOUR_AD_UNIT_ID_ICEAGE_MOBILE_VIDEO_FREE");
				}

				if (Script.TrophyHuntGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, TrophyHuntMobileVideoAppID, "YOUR_AD_UNIT_ID_TROPHYHUNT_MOBILE_VIDEO_FREE");
				}
			} else if (Script.AllUnlockedVersion) {
				// Unlocked edition, reached only when FreeVersion is false.
				if (Script.Safari4x4Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, SafariUnlockedMobileVideoAppID, "YOUR_AD_UNIT_ID_SAFARI_MOBILE_VIDEO_UNLOCKED");
				}

				if (Script.Safari2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, Safari2UnlockedMobileVideoAppID, "YOUR_AD_UNIT_ID_SAFARI2_MOBILE_VIDEO_UNLOCKED");
				}

				if (Script.Dino2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinoSafari2UnlockedMobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAFARI2_MOBILE_VIDEO_UNLOCKED");
				}

				if (Script.AssassinGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurAssassinUnlockedMobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURASSASSIN_MOBILE_VIDEO_UNLOCKED");
				}

				if (Script.DinoSafariGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurSafariUnlockedMobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURSAFARI_MOBILE_VIDEO_UNLOCKED");
				}

				if (Script.IceAgeGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, IceAgeUnlockedMobileVideoAppID, "YOUR_AD_UNIT_ID_ICEAGE_MOBILE_VIDEO_UNLOCKED");
				}

				if (Script.TrophyHuntGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, TrophyHuntUnlockedMobileVideoAppID, "YOUR_AD_UNIT_ID_TROPHYHUNT_MOBILE_VIDEO_UNLOCKED");
				}
			} else {
				// Pro ids, the fallback when neither edition flag is set.
				if (Script.Safari4x4Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, SafariProMobileVideoAppID, "YOUR_AD_UNIT_ID_SAFARI_MOBILE_VIDEO_PRO");
				}

				if (Script.Safari2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, Safari2ProMobileVideoAppID, "YOUR_AD_UNIT_ID_SAFARI2_MOBILE_VIDEO_PRO");
				}

				if (Script.Dino2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinoSafari2ProMobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAFARI2_MOBILE_VIDEO_PRO");
				}

				if (Script.AssassinGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurAssassinProMobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURASSASSIN_MOBILE_VIDEO_PRO");
				}

				if (Script.DinoSafariGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurSafariProMobileVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURSAFARI_MOBILE_VIDEO_PRO");
				}

				if (Script.IceAgeGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, IceAgeProMobileVideoAppID, "YOUR_AD_UNIT_ID_ICEAGE_MOBILE_VIDEO_PRO");
				}

				if (Script.TrophyHuntGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, TrophyHuntProMobileVideoAppID, "YOUR_AD_UNIT_ID_TROPHYHUNT_MOBILE_VIDEO_PRO");
				}
			}
		}

		// Tablet and PC share one id set; either flag selects it. The edition chain inside works
		// the same way as in the mobile block.
		if (Script.Win10TabletVersion || Script.Win10PCVersion) {
			if (Script.FreeVersion) {
				if (Script.Safari4x4Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, SafariTabletVideoAppID, "YOUR_AD_UNIT_ID_SAFARI_TABLET_VIDEO_FREE");
				}

				if (Script.Safari2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, Safari2TabletVideoAppID, "YOUR_AD_UNIT_ID_SAFARI2_TABLET_VIDEO_FREE");
				}

				if (Script.Dino2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinoSafari2TabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAFARI2_TABLET_VIDEO_FREE");
				}

				if (Script.AssassinGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurAssassinTabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURASSASSIN_TABLET_VIDEO_FREE");
				}

				if (Script.DinoSafariGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurSafariTabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURSAFARI_TABLET_VIDEO_FREE");
				}

				if (Script.IceAgeGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, IceAgeTabletVideoAppID, "YOUR_AD_UNIT_ID_ICEAGE_TABLET_VIDEO_FREE");
				}

				if (Script.TrophyHuntGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, TrophyHuntTabletVideoAppID, "YOUR_AD_UNIT_ID_TROPHYHUNT_TABLET_VIDEO_FREE");
				}
			} else if (Script.AllUnlockedVersion) {
				// Reached only when FreeVersion is false.
				if (Script.Safari4x4Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, SafariUnlockedTabletVideoAppID, "YOUR_AD_UNIT_ID_SAFARI_TABLET_VIDEO_UNLOCKED");
				}

				if (Script.Safari2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, Safari2UnlockedTabletVideoAppID, "YOUR_AD_UNIT_ID_SAFARI2_TABLET_VIDEO_UNLOCKED");
				}

				if (Script.Dino2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinoSafari2UnlockedTabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAFARI2_TABLET_VIDEO_UNLOCKED");
				}

				if (Script.AssassinGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurAssassinUnlockedTabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURASSASSIN_TABLET_VIDEO_UNLOCKED");
				}

				if (Script.DinoSafariGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurSafariUnlockedTabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURSAFARI_TABLET_VIDEO_UNLOCKED");
				}

				if (Script.IceAgeGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, IceAgeUnlockedTabletVideoAppID, "YOUR_AD_UNIT_ID_ICEAGE_TABLET_VIDEO_UNLOCKED");
				}

				if (Script.TrophyHuntGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, TrophyHuntUnlockedTabletVideoAppID, "YOUR_AD_UNIT_ID_TROPHYHUNT_TABLET_VIDEO_UNLOCKED");
				}
			} else {
				// Fallback branch when neither FreeVersion nor AllUnlockedVersion is set.
				if (Script.Safari4x4Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, SafariProTabletVideoAppID, "YOUR_AD_UNIT_ID_SAFARI_TABLET_VIDEO_PRO");
				}

				if (Script.Safari2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, Safari2ProTabletVideoAppID, "YOUR_AD_UNIT_ID_SAFARI2_TABLET_VIDEO_PRO");
				}

				if (Script.Dino2Game) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinoSafari2ProTabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAFARI2_TABLET_VIDEO_PRO");
				}

				if (Script.AssassinGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurAssassinProTabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURASSASSIN_TABLET_VIDEO_PRO");
				}

				if (Script.DinoSafariGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, DinosaurSafariProTabletVideoAppID, "YOUR_AD_UNIT_ID_DINOSAURSAFARI_TABLET_VIDEO_PRO");
				}

				if (Script.IceAgeGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, IceAgeProTabletVideoAppID, "YOUR_AD_UNIT_ID_ICEAGE_TABLET_VIDEO_PRO");
				}

				if (Script.TrophyHuntGame) {
					// Initialise the Microsoft Interstitial ad
					WSANativeInterstitialAd.Initialise (WSAInterstitialAdType.Microsoft, TrophyHuntProTabletVideoAppID, "YOUR_AD_UNIT_ID_TROPHYHUNT_TABLET_VIDEO_PRO");
				}
			}
		}
	}

	/// <summary>
	/// Banner setup depends only on device family and game, so every edition gets the same banner
	/// ids. It makes one Initialise call per set game flag in each device block that applies, and
	/// possibly none. This only initialises: no banner appears until CreateBannerTopAd or
	/// CreateBannerBottomAd runs.
	/// </summary>
	public void InitialiseBannerMicrosoftAd()
	{
		if (Script.Win10MobileVersion) {
			if (Script.Safari4x4Game) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, SafariMobileBannerAppID, "YOUR_AD_UNIT_ID_SAFARI_MOBILE_BANNER");
			}

			if (Script.Safari2Game) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, Safari2MobileBannerAppID, "YOUR_AD_UNIT_ID_SAFARI2_MOBILE_BANNER");
			}

			if (Script.Dino2Game) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, DinoSafari2MobileBannerAppID, "YOUR_AD_UNIT_ID_DINOSAFARI2_MOBILE_BANNER");
			}

			if (Script.AssassinGame) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, DinosaurAssassinMobileBannerAppID, "YOUR_AD_UNIT_ID_DINOSAURASSASSIN_MOBILE_BANNER");
			}

			if (Script.DinoSafariGame) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, DinosaurSafariMobileBannerAppID, "YOUR_AD_UNIT_ID_DINOSAURSAFARI_MOBILE_BANNER");
			}

			if (Script.IceAgeGame) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, IceAgeMobileBannerAppID, "YOUR_AD_UNIT_ID_ICEAGE_MOBILE_BANNER");
			}

			if (Script.TrophyHuntGame) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, TrophyHuntMobileBannerAppID, "YOUR_AD_UNIT_ID_TROPHYHUNT_MOBILE_BANNER");
			}
		}

		if (Script.Win10TabletVersion || Script.Win10PCVersion) {
			if (Script.Safari4x4Game) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, SafariTabletBannerAppID, "YOUR_AD_UNIT_ID_SAFARI_TABLET_BANNER");
			}

			if (Script.Safari2Game) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, Safari2TabletBannerAppID, "YOUR_AD_UNIT_ID_SAFARI2_TABLET_BANNER");
			}

			if (Script.Dino2Game) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, DinoSafari2TabletBannerAppID, "YOUR_AD_UNIT_ID_DINOSAFARI2_TABLET_BANNER");
			}

			if (Script.AssassinGame) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, DinosaurAssassinTabletBannerAppID, "YOUR_AD_UNIT_ID_DINOSAURASSASSIN_TABLET_BANNER");
			}

			if (Script.DinoSafariGame) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, DinosaurSafariTabletBannerAppID, "YOUR_AD_UNIT_ID_DINOSAURSAFARI_TABLET_BANNER");
			}

			if (Script.IceAgeGame) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, IceAgeTabletBannerAppID, "YOUR_AD_UNIT_ID_ICEAGE_TABLET_BANNER");
			}

			if (Script.TrophyHuntGame) {
				// Initialise the Microsoft banner ad
				WSANativeBannerAd.Initialise (WSABannerAdType.Microsoft, TrophyHuntTabletBannerAppID, "YOUR_AD_UNIT_ID_TROPHYHUNT_TABLET_BANNER");
			}
		}
	}

	/// <summary>
	/// Rebuilds the banner at the top centre. Destroy runs before CreatAd, so the top and bottom
	/// placements can be swapped by calling the other Create method. SetAdVisibility is then called
	/// with true whether or not a device flag matched.
	/// </summary>
	public void CreateBannerTopAd()
	{
		// Destroy the previous banner
		WSANativeBannerAd.Destroy(WSABannerAdType.Microsoft);

		// Mobile uses 320 by 50 and tablet or PC uses 728 by 90, the only two sizes in this class.
		// If both device flags are set, CreatAd runs twice, mobile first.
		if (Script.Win10MobileVersion) {
			// Create the Microsoft banner ad
			WSANativeBannerAd.CreatAd(WSABannerAdType.Microsoft, 320, 50, 
				WSAAdVerticalPlacement.Top, WSAAdHorizontalPlacement.Centre);
		}

		if (Script.Win10TabletVersion || Script.Win10PCVersion) {
			// Create the Microsoft banner ad
			WSANativeBannerAd.CreatAd(WSABannerAdType.Microsoft, 728, 90, 
				WSAAdVerticalPlacement.Top, WSAAdHorizontalPlacement.Centre);
		}

		// Show the AdControl
		WSANativeBannerAd.SetAdVisibility(WSABannerAdType.Microsoft, true);
	}

	/// <summary>
	/// Same steps as CreateBannerTopAd except for WSAAdVerticalPlacement.Bottom. When changing a
	/// size or a device test, keep the two methods in step.
	/// </summary>
	public void CreateBannerBottomAd()
	{
		// Destroy the previous banner
		WSANativeBannerAd.Destroy(WSABannerAdType.Microsoft);
		if (Script.Win10MobileVersion) {
			// Create the Microsoft banner ad
			WSANativeBannerAd.CreatAd(WSABannerAdType.Microsoft, 320, 50, 
				WSAAdVerticalPlacement.Bottom, WSAAdHorizontalPlacement.Centre);
		}

		if (Script.Win10TabletVersion || Script.Win10PCVersion) {
			// Create the Microsoft banner ad
			WSANativeBannerAd.CreatAd(WSABannerAdType.Microsoft, 728, 90, 
				WSAAdVerticalPlacement.Bottom, WSAAdHorizontalPlacement.Centre);
		}

		// Show the AdControl
		WSANativeBannerAd.SetAdVisibility(WSABannerAdType.Microsoft, true);
	}

	/// <summary>
	/// Only changes visibility: it makes no Destroy or CreatAd call, so it acts on a banner made
	/// earlier by one of the Create methods.
	/// </summary>
	public void HideBannerAd()
	{
		WSANativeBannerAd.SetAdVisibility (WSABannerAdType.Microsoft, false);
	}

	/// <summary>
	/// Counterpart of HideBannerAd. It creates nothing, so a Create method must have run first;
	/// both Create methods already make the banner visible.
	/// </summary>
	public void ShowBannerAd()
	{
		WSANativeBannerAd.SetAdVisibility (WSABannerAdType.Microsoft, true);
	}
	#endregion
}
