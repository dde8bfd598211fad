/*
 * Localizes the main menu texts and stores the language picked in a dropdown. Awake wires the
 * dropdown to a handler, applies the language saved in PlayerPrefs under "LanguageNo", and moves
 * the dropdown to it. Each later pick applies the new language and saves it under the same key,
 * which GameControlScripts.ChangeLanguage also reads. ChangeLanguage(No) writes the menu labels
 * from string arrays indexed by language number and builds the store disclosure text from the
 * MenuMainLoop platform flags. UpdateMe refreshes the upgrade offer labels in the stored language.
 */
using UnityEngine;
using UnityEngine.UI;


public class LanguageChange : MonoBehaviour {
    /// <summary>
    /// The selected option index is used directly as the language number, so the option order must
    /// match the entry order of every string array.
    /// </summary>
    public Dropdown myDropdown;

	public Text WebGLFullScreenLabel;
	public Text EasyLabel;
	public Text ExpertLabel;
	public Text TryMeLabel;
	public Text UpgradesLabel;
	public Text PlayLabel;
	public Text LeaderboardsLabel;
	public Text AchievementsLabel;
	public Text QuitLabel;
	public Text LoadingLabel;
	public Text OptionsLabel;
	public Text OptionsMainLabel;
	public Text GraphicsMusicLabel;
	public Text GraphicsMusic2Label;
	public Text BackLabel;
	public Text Back1Label;
	public Text Back2Label;
	public Text Back3Label;
	public Text Back4Label;
	public Text PlayTutorialLabel;
	public Text SensitivityLabel;
	public Text AdjustAimLabel;
	public Text MusicLabel;
	public Text KeyWordsLabel;
	public Text GyroLabel;
	public Text InvertLabel;
	public Text DrawDistanceLabel;
	public Text LowestSettingLabel;
	public Text AnisotropicFilteringLabel;
	public Text AntiAliasingLabel;
	public Text RealtimeShadowsLabel;
	public Text ResoreIAPLabel;
	public Text PleaseWaitLabel;
	public Text MoreGamesLabel;
	public Text GamesListLabel;
    public Text[] GameNameLabel;
	public Text[] AvailableLabel;
	public Text[] ClickIconLabel;
	/// <summary>
	/// ChangeLanguage reads slots 0 to 8 regardless of the array's length, so it needs at least 9
	/// entries; null slots are skipped.
	/// </summary>
	public Text[] UnlimitedLabel;
	public Text UnlimitedRewardsLabel;
	public Text UnlimitedUpgradesLabel;
	public Text ConfirmLabel;
	public Text ConfirmYesLabel;
	public Text ConfirmNoLabel;
	public Text ConfirmSungaLabel;
	public Text ConfirmSungaYesLabel;
	public Text ConfirmSungaNoLabel;
	public Text HintsLabel;
	public Text SungasLabel;
	public Text Sungas1MainLabel;
	public Text Sungas2MainLabel;
	public Text Sungas3MainLabel;

	public Text ControlsLabel;
	public Text ControlsLabel2;

//TV CONTROLS
	public Text TVLeftBotShoulderLabel;
	public Text TVRightBotShoulderLabel;
	public Text TVLeftTopShoulderLabel;
	public Text TVRightTopShoulderLabel;
	public Text TVALabel;
	public Text TVBLabel;
	public Text TVYLabel;
	public Text TVXLabel;
	public Text TVRightJoyLabel;
	public Text TVLeftJoyLabel;
	public Text TVControlsZoomLabel;
	public Text TVControlsHandGunLabel;
	public Text TVControlsRifleFireLabel;
	public Text TVControlsWalkLabel;
	public Text TVControlsGasCansLabel;
	public Text TVControlsPickRiffleLabel;
	public Text TVControlsMediKitsLabel;
	public Text TVControlsStrapLabel;
	public Text TVControlsDriverLabel;
	public Text TVControlsGasCanistersLabel;
	public Text TVControlsProxMineLabel;
	public Text TVControlsCompoundLabel;
	public Text TVControlsCrossbowLabel;
	public Text TVControlsTrackerLabel;
	public Text TVControlsPortalLabel;
	public Text TVControlsWhistleLabel;


	public Text ControlsVirtualJoyLabel;
	public Text ControlsZoomLabel;
	public Text ControlsHandGunLabel;
	public Text ControlsRifleFireLabel;
	public Text ControlsWalkLabel;
	public Text ControlsGasCansLabel;
	public Text ControlsPickRiffleLabel;
	public Text ControlsMediKitsLabel;
	public Text ControlsStrapLabel;
	public Text ControlsDriverLabel;
	public Text ControlsGasCanistersLabel;
	public Text ControlsProxMineLabel;
	public Text ControlsCompoundLabel;
	public Text ControlsCrossbowLabel;
	public Text ControlsTrackerLabel;
	public Text ControlsPortalLabel;
	public Text ControlsWhistleLabel;
	public Text DisclosureLabel;
	public Text UpgradeOfferLabel;
	public Text UpgradeNextLabel;
	public Text UpgradeWatchAdLabel;
	
	public Text TShirtsLabel;
	public Text BrowseTShirtsLabel;
	public Text EnjoyTShirtsLabel;
	
	public Text MoreSocialLabel;
	public Text MoreSocialTxt1Label;
	public Text MoreSocialTxt2Label;
	
	public string[] WebGLFullScreenString;
	//MOBILE
	public string[] EasyTxtString;
	public string[] ExpertTxtString;
	public string[] TryMeTxtString;
	public string[] UpgradesTxtString;
	public string[] PlayTxtString;
	public string[] LeaderboardsTxtString;
	public string[] AchievementsTxtString;
	public string[] QuitTxtString;
	public string[] LoadingTxtString;
	public string[] OptionsTxtString;
	public string[] BackTxtString;
	public string[] GraphicsMusicTxtString;
	public string[] PlayTutorialTxtString;
	public string[] SensitivityTxtString;
	public string[] AdjustAimTxtString;
	public string[] MusicTxtString;
	public string[] GyroTxtString;
	public string[] InvertTxtString;
	public string[] KeyWordsTxtString;
	public string[] QualityTxtString;
	public string[] DrawDistanceTxtString;
	public string[] LowestSettingTxtString;
	public string[] AnisotropicFilteringTxtString;
	public string[] AntiAliasingTxtString;
	public string[] RealtimeShadowsTxtString;
	public string[] MoreGamesTxtString;
	public string[] GamesListTxtString;
	public string[] GameNameTxtString;
	public string[] AvailableTxtString;
	public string[] ClickIconTxtString;
	public string[] CloseTxtString;
	public string[] UnlimitedTxtString;
	
	public string[] ConfirmTxtString;
	public string[] ConfirmYesTxtString;
	public string[] ConfirmNoTxtString;
	public string[] PleaseWaitTxtString;
	public string[] SungasTxtString;
	public string[] Sungas1MainTxtString;
	public string[] Sungas2MainTxtString;
	public string[] Sungas3MainTxtString;
	public string[] HintsTxtString;
	public GameObject[] HintsMainTxtString;
	public GameObject[] TVHintsMainTxtString;
	public string[] ControlsTxtString;
	public string[] ControlsVirtualJoyTxtString;
	public string[] ControlsZoomTxtString;
	public string[] ControlsHandGunTxtString;
	public string[] ControlsRifleFireTxtString;
	public string[] ControlsWalkTxtString;
	public string[] ControlsGasCansTxtString;
	public string[] ControlsPickRiffleTxtString;
	public string[] ControlsMediKitsTxtString;
	public string[] ControlsStrapTxtString;
	public string[] ControlsDriverTxtString;
	public string[] ControlsGasCanistersTxtString;
	public string[] ControlsProxMineTxtString;
	public string[] ControlsCompoundTxtString;
	public string[] ControlsCrossbowTxtString;
	public string[] ControlsTrackerTxtString;
	public string[] ControlsPortalTxtString;
	public string[] ControlsWhistleTxtString;
	public string[] DisclosureTxtString;
	/// <summary>
	/// Text placed after the store name in the disclosure; the Facebook build leaves it out.
	/// </summary>
	public string[] Disclosure2TxtString;
	public string[] UpgradeOfferTxtString;
	public string[] UpgradeNextTxtString;
	public string[] UpgradeWatchAdTxtString;
	
	public string[] ShopTxtString;
	public string[] TShirtsTxtString;
	public string[] BrowseTShirtsTxtString;
	public string[] EnjoyTShirtsTxtString;
	public string[] MoreSocialString;
	public string[] MoreSocialTxt1String;
	public string[] MoreSocialTxt2String;
	public string[] ResoreIAPLabelTxtString;

//TV CONTROLS
	public string[] TVLeftBotShoulderTxtString;
	public string[] TVRightBotShoulderTxtString;
	public string[] TVLeftTopShoulderTxtString;
	public string[] TVRightTopShoulderTxtString;
	public string[] TVATxtString;
	public string[] TVBTxtString;
	public string[] TVYTxtString;
	public string[] TVXTxtString;
	public string[] TVRightJoyTxtString;
	public string[] TVLeftJoyTxtString;
	public string[] TVControlsHandGunTxtString;
	public string[] TVControlsCompoundTxtString;
	public string[] TVControlsCrossbowTxtString;

    /// <summary>
    /// Source of the platform flags that decide the store name in the disclosure text.
    /// </summary>
    public MenuMainLoop MenuMainLoop;
	
	/// <summary>
	/// Language index used by UpdateMe. Awake and the dropdown handler set it, while ChangeLanguage
	/// does not set it itself.
	/// </summary>
	private int LanguageNo =0;
	
	
	void Awake() {
        // The listener is added before the saved value is applied. Setting myDropdown.value below
        // therefore fires it when the saved index differs from the dropdown's current one, which
        // applies and saves the same language again. When the two match, Unity raises no event.
        myDropdown.onValueChanged.AddListener (delegate {
            myDropdownValueChangedHandler (myDropdown);
        });	
		// GetInt returns 0 when no language has been saved yet, so the first run starts in
		// language 0.
		LanguageNo= PlayerPrefs.GetInt("LanguageNo");
		// Called directly because setting the dropdown value raises no event when the index is
		// unchanged.
		ChangeLanguage(LanguageNo);
        myDropdown.value= LanguageNo;
	}
	
	public void ListRefresh() {
	}
    void myDropdownValueChangedHandler (Dropdown target)
    {
		// Updates the field, relabels the menu and persists the choice, so later loads read this
		// language.
		LanguageNo=target.value;
		ChangeLanguage(target.value);
        PlayerPrefs.SetInt("LanguageNo", target.value);
    }	
	/// <summary>
	/// Only No = 0 is handled, writing the three upgrade offer labels in LanguageNo; other values
	/// change nothing.
	/// </summary>
	public void UpdateMe (int No) {

		if (No == 0) {
			UpgradeOfferLabel.text= UpgradeOfferTxtString[LanguageNo];
			UpgradeNextLabel.text= UpgradeNextTxtString[LanguageNo];
			UpgradeWatchAdLabel.text= UpgradeWatchAdTxtString[LanguageNo];
		}

		
	}	
	
	
	
	/// <summary>
	/// Expects No to be a valid index into every string array. It neither saves the language nor
	/// changes LanguageNo, so callers do both when needed.
	/// </summary>
	public void ChangeLanguage (int No) {
			
		EasyLabel.text= EasyTxtString[No];
		ExpertLabel.text= ExpertTxtString[No];
		TryMeLabel.text= TryMeTxtString[No];
		UpgradesLabel.text= UpgradesTxtString[No];
		PlayLabel.text= PlayTxtString[No];
		AchievementsLabel.text= AchievementsTxtString[No];
		LeaderboardsLabel.text= LeaderboardsTxtString[No];
		QuitLabel.text= QuitTxtString[No];
		GraphicsMusicLabel.text= GraphicsMusicTxtString[No];
		// Several labels share one string table: the two graphics-music labels, the two options
		// labels, the five back buttons and both confirm dialogs.
		GraphicsMusic2Label.text= GraphicsMusicTxtString[No];
		OptionsLabel.text= OptionsTxtString[No];
		OptionsMainLabel.text= OptionsTxtString[No];
		BackLabel.text= BackTxtString[No];
		Back1Label.text	= BackTxtString[No];
		Back2Label.text	= BackTxtString[No];
		Back3Label.text	= BackTxtString[No];
		Back4Label.text	= BackTxtString[No];
		PlayTutorialLabel.text= PlayTutorialTxtString[No];
		SensitivityLabel.text= SensitivityTxtString[No];
		AdjustAimLabel.text= AdjustAimTxtString[No];
		MusicLabel.text= MusicTxtString[No];
		GyroLabel.text= GyroTxtString[No];
		InvertLabel.text= InvertTxtString[No];
		ConfirmLabel.text= ConfirmTxtString[No];
		ConfirmYesLabel.text= ConfirmYesTxtString[No];
		ConfirmNoLabel.text= ConfirmNoTxtString[No];
		ConfirmSungaLabel.text= ConfirmTxtString[No];
		ConfirmSungaYesLabel.text= ConfirmYesTxtString[No];
		ConfirmSungaNoLabel.text= ConfirmNoTxtString[No];
		PleaseWaitLabel.text= PleaseWaitTxtString[No];
		DrawDistanceLabel.text= DrawDistanceTxtString[No];
		LowestSettingLabel.text= LowestSettingTxtString[No];
		AnisotropicFilteringLabel.text= AnisotropicFilteringTxtString[No];
		AntiAliasingLabel.text= AntiAliasingTxtString[No];
		RealtimeShadowsLabel.text= RealtimeShadowsTxtString[No];
		WebGLFullScreenLabel.text= WebGLFullScreenString[No];

		for (int r = 0; r < 9 ; r++) {

		if (UnlimitedLabel[r] != null) {
		UnlimitedLabel[r].text= UnlimitedTxtString[No];
		
		}

		}
		
		ControlsLabel.text= ControlsTxtString[No];
		ControlsLabel2.text= ControlsTxtString[No];

		MoreGamesLabel.text= MoreGamesTxtString[No];
		
		
		// Later checks overwrite earlier ones, so the priority is Facebook, then Amazon, Windows
		// Store, Play Store and iTunes. Example: with AndroidVersion and AmazonVersion both true,
		// the name is " Amazon ". With no flag set, nothing goes between the two disclosure texts.
		string PlatformStoreName=string.Empty;
        if (MenuMainLoop.IosVersion == true || MenuMainLoop.MacVersion == true)  {
            PlatformStoreName=" iTunes ";
        }
        if (MenuMainLoop.AndroidVersion == true)  {
            PlatformStoreName=" Play Store ";
        }
        if (MenuMainLoop.Win10Version == true)  {
            PlatformStoreName=" Windows Store ";
        }	
		
		if (MenuMainLoop.AmazonVersion == true)  {
            PlatformStoreName=" Amazon ";
        }
		
		
		if (MenuMainLoop.FBVersion == true)  {
            PlatformStoreName=" Facebook Account";
        }		
		
		
		                // The Facebook build ends the disclosure at the account name; every other
		                // build appends Disclosure2TxtString after the store name. Example:
		                // Android gives DisclosureTxtString[No] + " Play Store " +
		                // Disclosure2TxtString[No].
		                if (MenuMainLoop.FBVersion == true)  
			{ 
                    DisclosureLabel.text= DisclosureTxtString[No]+PlatformStoreName; 
			}
			else {
                    DisclosureLabel.text= DisclosureTxtString[No]+PlatformStoreName+Disclosure2TxtString[No]; 				
			}
		
		ResoreIAPLabel.text= ResoreIAPLabelTxtString[No];
	}

}
