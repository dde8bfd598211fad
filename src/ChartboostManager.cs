/*
 * Connects the Chartboost SDK's rewarded videos to the game's menu and game-over flow, using two
 * placements: MainMenu for the upgrades reward and GameOver for the die reward. Start picks the
 * app credentials from the build flags on MenuMainLoop, creates the SDK session, and asks the SDK
 * to cache both placements. The Show and AvailableCheck methods re-read availability from the SDK
 * and either play a video or request a new cache. The SDK's static events then route completion to
 * the success handlers and load failure or dismissal to the failure handlers. Every step is
 * skipped when MenuMainLoop.IOSTVVersion is set.
 */
using UnityEngine;
using ChartboostSDK;

/// <summary>
/// ChartboostManager handles delegate setup and registering of callbacks
/// </summary>
public class ChartboostManager : MonoBehaviour
{
	/// <summary>
	/// Set by ConfigureChartboost only when a matching edition, platform and title flag combination
	/// is found; with no match, the value from the Unity inspector is kept and passed to the SDK.
	/// </summary>
	public string AppId;
	public string AppSignature;

	/// <summary>
	/// Last GameOver availability read from the SDK by ShowDieVideo or DieVideoAvailableCheck; no
	/// SDK callback updates it, so it can be stale between those calls.
	/// </summary>
	public bool DieRewardedVideoAvailable;
	/// <summary>
	/// Same as the die flag, but for the MainMenu placement, refreshed only by ShowUpgradesVideo
	/// and UpgradesVideoAvailableCheck.
	/// </summary>
	public bool UpgradesRewardedVideoAvailable;

	/// <summary>
	/// Supplies the build flags that choose the credentials, the music source that is muted before
	/// playback, and the success, failure and pause handlers that the callbacks invoke.
	/// </summary>
	public MenuMainLoop MenuMainLoop;

	GameObject TmpObj;

	/// <summary>
	/// The Chartboost events are static, so these handlers stay attached to the class's events
	/// after this object is gone unless OnDisable removes them. Pairing += here with -= there keeps
	/// each handler attached at most once per enable.
	/// </summary>
	void OnEnable()
	{
		// On the IOSTV build no handler is attached, and Start also returns early, so the SDK is
		// never configured for that build.
		if(MenuMainLoop.IOSTVVersion == true)
		{
			return;
		}

		//set the delegates, it's fine to do this in OnEnable as we'll unregister in OnDisable
		Chartboost.didInitialize += didInitialize;
		Chartboost.didFailToRecordClick += didFailToRecordClick;
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
		Chartboost.willDisplayVideo += willDisplayVideo;
	}


	/// <summary>
	/// Runs even on the IOSTV build, where nothing was attached; removing a delegate that is not in
	/// a C# event's invocation list does nothing, so the unconditional removal is harmless.
	/// </summary>
	void OnDisable()
	{
		//unregister the delegates when the game object gets destroyed as well
		Chartboost.didInitialize -= didInitialize;
		Chartboost.didFailToRecordClick -= didFailToRecordClick;
		Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
		Chartboost.willDisplayVideo -= willDisplayVideo;
	}


	// Use this for initialization
	void Start()
	{
		// Returns before any SDK call, so on this build ConfigureChartboost never runs from here
		// and neither placement is cached.
		if(MenuMainLoop.IOSTVVersion == true)
		{
			return;
		}
		
		//set autocache to true. this must be called before initializing chartboost
		Chartboost.setAutoCacheAds( true );

		// set this to true to pause click events for confirmation when auto cache is disabled
		Chartboost.setShouldPauseClickForConfirmation( false );

		// Creates the SDK session after the two settings above and before any hasRewardedVideo or
		// cacheRewardedVideo call, so those queries run against a configured session.
		ConfigureChartboost();

		//check for cached rewarded videos when the user first loads the game
		bool cachedMainMenuRewardedvideo = Chartboost.hasRewardedVideo(CBLocation.MainMenu);
		// These two results are held only in locals; the public availability flags are not set
		// here and remain at their inspector values until a Show or AvailableCheck call.
		bool cachedGameOverRewardedvideo = Chartboost.hasRewardedVideo(CBLocation.GameOver);
		
		// Requests both placements at startup, GameOver first and then MainMenu, so a video may be
		// ready when the player first reaches either reward.
		CacheDieVideo();
		CacheUpgradesVideo();
	}

	/// <summary>
	/// Picks the credentials by nesting three kinds of flags: edition (Free, then AllUnlocked, then
	/// neither), platform, and title. Edition uses if/else-if, so Free wins when both edition flags
	/// are set. Platform and title use independent ifs, so when several are true, the last matching
	/// assignment wins. For example, with FreeVersion, AndroidVersion, IceAgeGame and Dino2Game all
	/// set, Dino2Game is checked later and its pair is the one that remains. The resulting pair is
	/// then passed to Chartboost.CreateWithAppId.
	/// </summary>
	public void ConfigureChartboost()
	{
		if(MenuMainLoop.FreeVersion == true)
		{
			// In the Free Android block, the five Zombie titles are given string.Empty for both
			// values; the other seven titles are given the named ID and signature strings.
			if(MenuMainLoop.AndroidVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			// Mirrors the Android block title for title: the Zombie titles get string.Empty, and
			// the rest get the ID and signature strings.
			if(MenuMainLoop.AmazonVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			// Covers eight titles: all five Zombie titles plus IceAge, Dino2 and TrophyHunt.
			// AssassinGame, Safari2Game, DinoSafariGame and Safari4x4Game are not handled here, so
			// on a Universal build they keep any earlier value.
			if(MenuMainLoop.UniversalVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			// The iPhone and iPad blocks each cover only four titles: Assassin, Safari2,
			// DinoSafari and Safari4x4. Any other title on these platforms keeps its inspector
			// credentials.
			if(MenuMainLoop.IphoneVersion == true)
			{
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			if(MenuMainLoop.IpadVersion == true)
			{
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
		}
		else if(MenuMainLoop.AllUnlockedVersion == true)
		{
			// The AllUnlocked edition handles seven platforms: Android, Amazon, AmazonUnder,
			// Universal, IOSTV, AmazonTV and AndroidTV. Its Android, Amazon and AmazonUnder blocks
			// follow the same Zombie-empty pattern as the Free edition.
			if(MenuMainLoop.AndroidVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			if(MenuMainLoop.AmazonVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			// This platform flag is checked only inside the AllUnlocked edition; a Free build with
			// this flag set matches no platform block.
			if(MenuMainLoop.AmazonUnderVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = string.Empty;
					AppSignature = string.Empty;
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			// Unlike the Free Universal block, this one covers all twelve titles.
			if(MenuMainLoop.UniversalVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			// Start returns before calling ConfigureChartboost when IOSTVVersion is set, so this
			// block runs only when this public method is called directly.
			if(MenuMainLoop.IOSTVVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			// The AmazonTV and AndroidTV blocks also assign credentials for all twelve titles,
			// including the Zombie ones.
			if(MenuMainLoop.AmazonTVVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			if(MenuMainLoop.AndroidTVVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
		}
		else
		{
			// Reached when neither FreeVersion nor AllUnlockedVersion is set. Only the Universal,
			// iPhone and iPad platforms are handled, with the same title coverage as in the Free
			// edition; any other platform keeps its inspector credentials.
			if(MenuMainLoop.UniversalVersion == true)
			{
				if(MenuMainLoop.ZombieFortress == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieDinoGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieIceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.ZombieTrophyGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.IceAgeGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Dino2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.TrophyHuntGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			
			if(MenuMainLoop.IphoneVersion == true)
			{
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
			
			if(MenuMainLoop.IpadVersion == true)
			{
				if(MenuMainLoop.AssassinGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari2Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.DinoSafariGame == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
				if(MenuMainLoop.Safari4x4Game == true)
				{
					AppId = "CHARTBOOST_APP_ID";
					AppSignature = "CHARTBOOST_APP_SIGNATURE";
				}
			}
		}

		//no ad will be shown when adding chartboost prefab, this is expected since assets are not cached yet. Build to a device
		//and you will see interstitials showing up.
		Chartboost.CreateWithAppId( AppId, AppSignature );
	}

	/// <summary>
	/// Issues a cache request only; availability is not returned here and has to be read later with
	/// hasRewardedVideo, for example through UpgradesVideoAvailableCheck.
	/// </summary>
	public void CacheUpgradesVideo()
	{
		Chartboost.cacheRewardedVideo( CBLocation.MainMenu );
	}

	public void CacheDieVideo()
	{
		Chartboost.cacheRewardedVideo( CBLocation.GameOver );
	}

	/// <summary>
	/// Re-reads availability at the moment of the request instead of trusting the stored flag. When
	/// a video is ready, the menu music is silenced and stopped, and MenuMainLoop is paused before
	/// the video plays. When no video is ready, nothing plays and no failure handler is called;
	/// only a new cache request is made, so a later call can succeed.
	/// </summary>
	public void ShowUpgradesVideo()
	{
		UpgradesRewardedVideoAvailable = Chartboost.hasRewardedVideo( CBLocation.MainMenu );

		if(UpgradesRewardedVideoAvailable == true)
		{
			// The volume is set to zero as well as stopped, so playback that restarts elsewhere
			// stays silent until some other code restores the volume.
			MenuMainLoop.MusicTheme.volume = 0.0f;
			MenuMainLoop.MusicTheme.Stop();

			// The upgrades path pauses through MenuMainLoop itself, while ShowDieVideo pauses
			// through MenuMainLoop.MainLoop; each placement reaches its own listener.
			MenuMainLoop.PauseVideoListener();

			Chartboost.showRewardedVideo(CBLocation.MainMenu);
		}
		else
		{
			CacheUpgradesVideo();
		}
	}

	/// <summary>
	/// Same sequence as ShowUpgradesVideo but for the GameOver placement. When no video is
	/// available, the only effect is a cache request.
	/// </summary>
	public void ShowDieVideo()
	{
		DieRewardedVideoAvailable = Chartboost.hasRewardedVideo( CBLocation.GameOver );

		if(DieRewardedVideoAvailable == true)
		{
			MenuMainLoop.MusicTheme.volume = 0.0f;
			MenuMainLoop.MusicTheme.Stop();

			// Pauses the object reached through MenuMainLoop.MainLoop, which is also where this
			// placement's success and failure callbacks are sent.
			MenuMainLoop.MainLoop.PauseVideoListener();

			Chartboost.showRewardedVideo(CBLocation.GameOver);
		}
		else
		{
			CacheDieVideo();
		}
	}

	/// <summary>
	/// Called after a rewarded video has been cached with the given location. 
	/// This will only be called if a rewarded video has been flagged to cache by calling cacheRewardedVideo. 
	/// This method will only be called once per cacheRewardedVideo call unless multiple rewarded videos were cached.
	/// </summary>
	private void didCacheRewardedVideo(CBLocation location) 
	{
		CBLocation UpgradesVideoLocation = CBLocation.MainMenu;
		CBLocation DieVideoLocation = CBLocation.GameOver;

		if(location == UpgradesVideoLocation)
		{

		}

		if(location == DieVideoLocation)
		{

		}
	}

	/// <summary>
	/// Refreshes the public flag and requests a cache only when nothing is ready. The flag shows
	/// the state at call time: a cache request started here does not set it to true, and only the
	/// next check will.
	/// </summary>
	public void UpgradesVideoAvailableCheck()
	{
		UpgradesRewardedVideoAvailable = Chartboost.hasRewardedVideo( CBLocation.MainMenu );
		
		if(UpgradesRewardedVideoAvailable == false)
		{
			CacheUpgradesVideo();
		}
	}

	/// <summary>
	/// GameOver counterpart of UpgradesVideoAvailableCheck, with the same rule that the flag
	/// becomes true only on a later check after the cache completes.
	/// </summary>
	public void DieVideoAvailableCheck()
	{
		DieRewardedVideoAvailable = Chartboost.hasRewardedVideo( CBLocation.GameOver );
		
		if(DieRewardedVideoAvailable == false)
		{
			CacheDieVideo();
		}
	}

	/// <summary>
	/// Called after a rewarded video has been viewed completely and user is eligible for reward. 
	/// This is the point where you should reward your user.
	/// </summary>
	public void didCompleteRewardedVideo(CBLocation location, int reward) 
	{
		// The counter is reset in memory and in PlayerPrefs for any completed video, before
		// checking which placement it was. A location other than the two placements therefore
		// still clears it but grants no reward.
		MenuMainLoop.NotSeenVideoCount = 0;
		
		PlayerPrefs.SetInt("NotSeenVideoCount", 0);
		// Writes PlayerPrefs to storage now, so the reset survives even if the app is closed
		// before Unity's own save on quit.
		PlayerPrefs.Save();

		CBLocation UpgradesVideoLocation = CBLocation.MainMenu;
		CBLocation DieVideoLocation = CBLocation.GameOver;

		// The reward is routed by comparing the callback's location with the two placements:
		// MainMenu goes to the upgrade success handler on MenuMainLoop, and GameOver goes to the
		// die success handler on MenuMainLoop.MainLoop.
		if(location == UpgradesVideoLocation)
		{
			MenuMainLoop.UpgradeVideoSucuess();
		}

		if(location == DieVideoLocation)
		{
			MenuMainLoop.MainLoop.DieVideoSuccuess();
		}
	}

	/// <summary>
	/// Attached in OnEnable but takes no action, so the initialization status from the SDK is not
	/// used by this class.
	/// </summary>
	void didInitialize(bool status)
	{
	}

	void didFailToRecordClick(CBLocation location, CBClickError error)
	{
	}

	void didPauseClickForConfirmation()
	{
	}

	/// <summary>
	/// Maps a load failure to the same failure handlers that didDismissRewardedVideo uses, chosen
	/// by placement in the same way as the completion callback.
	/// </summary>
	void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
	{
		CBLocation UpgradesVideoLocation = CBLocation.MainMenu;
		CBLocation DieVideoLocation = CBLocation.GameOver;
		
		if(location == UpgradesVideoLocation)
		{
			MenuMainLoop.UpgradeVideoFailed();
		}
		
		if(location == DieVideoLocation)
		{
			MenuMainLoop.MainLoop.DieVideoFailed();
		}
	}

	/// <summary>
	/// A dismissal is reported to the game exactly like a load failure, through UpgradeVideoFailed
	/// or DieVideoFailed for the matching placement.
	/// </summary>
	void didDismissRewardedVideo(CBLocation location)
	{
		CBLocation UpgradesVideoLocation = CBLocation.MainMenu;
		CBLocation DieVideoLocation = CBLocation.GameOver;
		
		if(location == UpgradesVideoLocation)
		{
			MenuMainLoop.UpgradeVideoFailed();
		}
		
		if(location == DieVideoLocation)
		{
			MenuMainLoop.MainLoop.DieVideoFailed();
		}
	}

	/// <summary>
	/// This handler, along with the click and willDisplay handlers below, is attached to the SDK
	/// events but has an empty body, so those events have no effect on game state.
	/// </summary>
	void didCloseRewardedVideo(CBLocation location)
	{
	}

	void didClickRewardedVideo(CBLocation location)
	{
	}

	void willDisplayVideo(CBLocation location)
	{
	}
}
