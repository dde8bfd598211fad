/*
 * Keeps the in-game labels in the player's chosen language and holds references to the main game
 * systems. Each text comes from a string array indexed by a language number. ChangeLanguage reads
 * that number from PlayerPrefs under "LanguageNo", stores it in LanguageNo, and rewrites all
 * labels and the quest build names at once. UpdateMe refreshes one label chosen by a slot number
 * in the stored LanguageNo, so it shows language 0 until ChangeLanguage has run. Awake resets the
 * DayNight time and marks the game as in the menu, and Start then disables DayNight.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameControlScripts : MonoBehaviour {
	
	public GameObject MainLoopObj;
	public GameObject TutorialObj;
	/// <summary>
	/// Set back to true in Awake, so each load begins in the menu state whatever value the
	/// Inspector holds.
	/// </summary>
	public bool InMenu=true;
	
	public GameObject AnimalsObj;
	
	//Scripts
	[Header("Outside Scripts")]
	public MainLoop OurDinoMainLoop;
	public Quest OurQuest;
	public SceneController OurSceneController;
	public AIHumanCharacterController OurHumanAI;
	public CharacterController OurHumanCharacterController;
	public GunAimer OurGunAimer;
	public WeaponStateController OurWeaponStateController;
	
	
	//Ranger Jeep	
	public UnityEngine.AI.NavMeshAgent JeepRangerNavMeshAgent;
	public CarMain OurJeepMain;
	
	//Day Night
	public DayNight DayNight;
	
	public Transform RangerTransform;
	
	
	/// <summary>
	/// Working copy of the language index, written only by ChangeLanguage; UpdateMe's parameter of
	/// the same name hides it.
	/// </summary>
	private int No=0;
	

	
	/// <summary>
	/// Language index read by UpdateMe; it stays 0 until ChangeLanguage copies the saved value
	/// here.
	/// </summary>
	private int LanguageNo=0;
	
	/// <summary>
	/// Slots 0 to 14 are written, so the array needs at least 15 entries; each slot pairs with the
	/// SpeechSelect array of the same number.
	/// </summary>
	public Text[] SpeechSelectLabel;
	public Text EasyLabel;
	public Text ExpertLabel;
	public Text SensitivityLabel;
	public Text GoldBoneLabel;
	public Text GoldBoneMessageLabel;
	public Text ShareFBMessageLabel;
	public Text TweetHeadingMessageLabel;
	public Text TweetTodayLabel;
	public Text TweetTomozLabel;
	public Text TweetNext1Label;
	public Text TweetNext2Label;
	public Text TweetNext3Label;
	public Text TweetBiggerRewardsLabel;
	public Text BuildShopDescriptionLabel;
	public Text WatchAdLabel;
	public Text DiedNextTimeLabel;
	
	/// <summary>
	/// Each string array holds one entry per language and is indexed by the language number; an
	/// index past its end throws IndexOutOfRangeException and leaves the labels after it unchanged.
	/// </summary>
	public string[] EasyTxtString;
	public string[] ExpertTxtString;
	public string[] SensitivityTxtString;
	public string[] SpeechSelect0TxtString;
	public string[] SpeechSelect1TxtString;
	public string[] SpeechSelect2TxtString;
	public string[] SpeechSelect3TxtString;
	public string[] SpeechSelect4TxtString;
	public string[] SpeechSelect5TxtString;
	public string[] SpeechSelect6TxtString;
	public string[] SpeechSelect7TxtString;
	public string[] SpeechSelect8TxtString;
	public string[] SpeechSelect9TxtString;
	public string[] SpeechSelect10TxtString;
	public string[] SpeechSelect11TxtString;
	public string[] SpeechSelect12TxtString;
	public string[] SpeechSelect13TxtString;
	public string[] SpeechSelect14TxtString;
	public string[] TVSpeechSelect1TxtString;
	public string[] TVSpeechSelect2TxtString;
	public string[] TVSpeechSelect8TxtString;
	public string[] TVSpeechSelect9TxtString;
	public string[] TVSpeechSelect11TxtString;
	public string[] TVSpeechSelect14TxtString;
	public string[] GoldBoneTxtString;
	public string[] GoldBoneMessageTxtString;
	public string[] GoldBoneIOSMessageTxtString;
	public string[] GoldBoneLowSMessageTxtString;
	public string[] ShareFBTxtString;
	public string[] TweetHeadingMessageTxtString;
	public string[] TweetTodayTxtString;
	public string[] TweetTomozTxtString;
	public string[] TweetNextTxtString;
	public string[] TweetBiggerRewardsTxtString;
	/// <summary>
	/// Unlike the label arrays, each Quest table is picked by language number and then read entry
	/// by entry, so each needs at least 46 entries.
	/// </summary>
	public string[] Quest0TxtString;
	public string[] Quest1TxtString;
	public string[] Quest2TxtString;
	public string[] Quest3TxtString;
	public string[] Quest4TxtString;
	public string[] Quest5TxtString;
	public string[] Quest6TxtString;
	public string[] Quest7TxtString;
	public string[] Quest8TxtString;
	public string[] BuildShopDescriptionTxtString;
	public string[] WatchAdTxtString;
	public string[] DiedNextTimeTxtString;
	/// <summary>
	/// Target of the quest-name copy in ChangeLanguage; OurQuest is a separate field of the same
	/// type and is not used there.
	/// </summary>
	public Quest Quest;
	
	public void Awake(){
		InMenu = true;
		DayNight.ResetTimeofDay();
	}
	
	public void Start () {
	// Disabled right after the reset in Awake, so Unity calls none of its per-frame methods until
	// something sets enabled back to true.
	DayNight.enabled = false;
	}
	
	/// <summary>
	/// Rewrites one label picked by No in the current LanguageNo: 0 and 3 to 14 from the matching
	/// SpeechSelect array, 1 and 2 only in the TV or standard block below, 20 the watch-ad label
	/// and 21 the died-next-time label; any other value changes nothing.
	/// </summary>
	public void UpdateMe (int No) {
		if (No ==0 ) {
			SpeechSelectLabel[0].text= SpeechSelect0TxtString[LanguageNo];
		}
		if (No ==3 ) {
			SpeechSelectLabel[3].text= SpeechSelect3TxtString[LanguageNo];
		}
		if (No ==4 ) {
			SpeechSelectLabel[4].text= SpeechSelect4TxtString[LanguageNo];
		}
		if (No ==5 ) {
			SpeechSelectLabel[5].text= SpeechSelect5TxtString[LanguageNo];
		}
		if (No ==6 ) {
			SpeechSelectLabel[6].text= SpeechSelect6TxtString[LanguageNo];
		}
		if (No ==7 ) {
			SpeechSelectLabel[7].text= SpeechSelect7TxtString[LanguageNo];
		}
		if (No ==8 ) {
			SpeechSelectLabel[8].text= SpeechSelect8TxtString[LanguageNo];
		}
		if (No ==9 ) {
			SpeechSelectLabel[9].text= SpeechSelect9TxtString[LanguageNo];
		}
		if (No ==10 ) {
			SpeechSelectLabel[10].text= SpeechSelect10TxtString[LanguageNo];
		}
		if (No ==11 ) {
			SpeechSelectLabel[11].text= SpeechSelect11TxtString[LanguageNo];
		}
		if (No ==12 ) {
			SpeechSelectLabel[12].text= SpeechSelect12TxtString[LanguageNo];
		}
		if (No ==13 ) {
			SpeechSelectLabel[13].text= SpeechSelect13TxtString[LanguageNo];
		}		
		if (No ==14 ) {
			SpeechSelectLabel[14].text= SpeechSelect14TxtString[LanguageNo];
		}

		//TV Version Just different TV controls so change Controls
		if (OurDinoMainLoop.TVVersion == true) {
		if (No ==1 ) {
			SpeechSelectLabel[1].text= TVSpeechSelect1TxtString[LanguageNo];
		}
		if (No ==2 ) {
			SpeechSelectLabel[2].text= TVSpeechSelect2TxtString[LanguageNo];
		}
		if (No ==8 ) {
			SpeechSelectLabel[8].text= TVSpeechSelect8TxtString[LanguageNo];
		}
		if (No ==9 ) {
			SpeechSelectLabel[9].text= TVSpeechSelect9TxtString[LanguageNo];
		}
		if (No ==11 ) {
			SpeechSelectLabel[11].text= TVSpeechSelect11TxtString[LanguageNo];
		}
		if (No ==14 ) {
			SpeechSelectLabel[14].text= TVSpeechSelect14TxtString[LanguageNo];
		}
		}
		else {
			
		if (No ==1 ) {
			SpeechSelectLabel[1].text= SpeechSelect1TxtString[LanguageNo];
		}
		if (No ==2 ) {
			SpeechSelectLabel[2].text= SpeechSelect2TxtString[LanguageNo];
		}
		if (No ==8 ) {
			SpeechSelectLabel[8].text= SpeechSelect8TxtString[LanguageNo];
		}
		if (No ==9 ) {
			SpeechSelectLabel[9].text= SpeechSelect9TxtString[LanguageNo];
		}
		if (No ==11 ) {
			SpeechSelectLabel[11].text= SpeechSelect11TxtString[LanguageNo];
		}
		if (No ==14 ) {
			SpeechSelectLabel[14].text= SpeechSelect14TxtString[LanguageNo];
		}
		}//TV Version

		if (No ==20 ) {
			WatchAdLabel.text= WatchAdTxtString[LanguageNo];
		}
		
		if (No ==21 ) {
			DiedNextTimeLabel.text= DiedNextTimeTxtString[LanguageNo];
		}
		
		
	}//UpdateMe
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when the key was never saved, so a fresh install gets language
	/// 0 for every label and for the quest names.
	/// </summary>
	public void ChangeLanguage () {
		No = PlayerPrefs.GetInt("LanguageNo");
		LanguageNo = No;
		
		EasyLabel.text= EasyTxtString[No];
		ExpertLabel.text= ExpertTxtString[No];
		SensitivityLabel.text= SensitivityTxtString[No];
	
		// Every slot, 1 and 2 included, gets its standard SpeechSelect text here; the TV strings
		// are applied only through UpdateMe.
		SpeechSelectLabel[0].text= SpeechSelect0TxtString[No];
		SpeechSelectLabel[1].text= SpeechSelect1TxtString[No];
		SpeechSelectLabel[2].text= SpeechSelect2TxtString[No];
		SpeechSelectLabel[3].text= SpeechSelect3TxtString[No];
		SpeechSelectLabel[4].text= SpeechSelect4TxtString[No];
		SpeechSelectLabel[5].text= SpeechSelect5TxtString[No];
		SpeechSelectLabel[6].text= SpeechSelect6TxtString[No];
		SpeechSelectLabel[7].text= SpeechSelect7TxtString[No];
		SpeechSelectLabel[8].text= SpeechSelect8TxtString[No];
		SpeechSelectLabel[9].text= SpeechSelect9TxtString[No];
		SpeechSelectLabel[10].text= SpeechSelect10TxtString[No];
		SpeechSelectLabel[11].text= SpeechSelect11TxtString[No];
		SpeechSelectLabel[12].text= SpeechSelect12TxtString[No];
		SpeechSelectLabel[13].text= SpeechSelect13TxtString[No];	
		SpeechSelectLabel[14].text= SpeechSelect14TxtString[No];		

		
		GoldBoneLabel.text= GoldBoneTxtString[No];
		GoldBoneMessageLabel.text= GoldBoneLowSMessageTxtString[No];
		ShareFBMessageLabel.text= ShareFBTxtString[No];
		TweetHeadingMessageLabel.text= TweetHeadingMessageTxtString[No];
		TweetTodayLabel.text= TweetTodayTxtString[No];
		TweetTomozLabel.text= TweetTomozTxtString[No];
		TweetNext1Label.text= TweetNextTxtString[No];
		TweetNext2Label.text= TweetNextTxtString[No];
		TweetNext3Label.text= TweetNextTxtString[No];
		TweetBiggerRewardsLabel.text= TweetBiggerRewardsTxtString[No];
		
        // Copies 46 names from the language's Quest table into Quest.Quest_Build_Name_Str, which
        // needs at least 46 entries. Example: No = 2 gives Quest_Build_Name_Str[r] =
        // Quest2TxtString[r] for r = 0 to 45. For a number outside 0 to 8, no branch matches and
        // the previous names stay.
        for (int r = 0; r < 46; r++) { 
			if (No ==0 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest0TxtString[r];
			}
			if (No ==1 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest1TxtString[r];
			}
			if (No ==2 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest2TxtString[r];
			}
			if (No ==3 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest3TxtString[r];
			}
			if (No ==4 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest4TxtString[r];
			}
			if (No ==5 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest5TxtString[r];
			}	
			if (No ==6 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest6TxtString[r];
			}	
			if (No ==7 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest7TxtString[r];
			}	
			if (No ==8 ) {
			 Quest.Quest_Build_Name_Str[r] = Quest8TxtString[r];
			}	
		}
		
		BuildShopDescriptionLabel.text= BuildShopDescriptionTxtString[No];
		WatchAdLabel.text= WatchAdTxtString[No];
		DiedNextTimeLabel.text= DiedNextTimeTxtString[No];

	}
	
}
