/*
 * Drives a Unity main menu. At start it picks one button tint from the game flags on MenuMainLoop,
 * then shows and hides panels as buttons call its public methods. Most open methods first call
 * AllCanvasGroupOff and then re-enable only the canvas group for the panel being shown, so one
 * group takes input at a time. Transitions play Animator states and a click through AudioOneShot.
 * One flag records arrival from the shop so the upgrades fader returns, and another records
 * in-game options so closing them calls MenuMainLoop.HelpClosed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour {
	private Animator anim;

	public string newGameSceneName;

	public int quickSaveSlotID = 0;

	[Header ("Options Panel")]
	public GameObject MainOptionsPanel;
	public GameObject ControlsPanel;
	public GameObject GfxPanel;
	public GameObject LoadGamePanel;
	public GameObject UpgradesPanel;
	public GameObject SungaShopPanel;
	public GameObject Fader;
	public GameObject UpgradesFader;
	/// <summary>
	/// Set only by openSungaShop; openUpgrades reads it to decide whether UpgradesFader is shown,
	/// and openOptions and openUpgrades clear it.
	/// </summary>
	bool ComingFromSungaShop;
	public AudioSource MenuAudioSource;
	public AudioSource MenuAudio2Source;
	public AudioClip HoverClip;
	public AudioClip ClickClip;

	[Header ("Canvas Groups")]
	public CanvasGroup MainCanvasGroup;
	public CanvasGroup UpgradeCanvasGroup;
	public CanvasGroup ShopCanvasGroup;
	public CanvasGroup OptionsCanvasGroup;
	public CanvasGroup ControlsCanvasGroup;
	public CanvasGroup GraphicsCanvasGroup;

	[Header("UI Button Colours")]
	public Image[] ButtonsImages;
	public Color AssassinNormColor;
	public Color DinoSafariNormColor;
	public Color DinosaurSafariNormColor;
	public Color IceAgeNormColor;
	public Color TrophyHuntNormColor;
	public Color SafariNormColor;
	public Color Safari4x4NormColor;
	Color TmpNormColor;

	/// <summary>
	/// Set by InGameOptionsOn and cleared by back_options, which then calls
	/// MenuMainLoop.HelpClosed.
	/// </summary>
	bool InGameOptions = false;

	public MenuMainLoop MenuMainLoop;

	public AudioOneShot AudioOneShot;


	void Start () {
		// Assassin is the default; each later check overrides it, so if several flags are true the
		// last one wins, e.g. IceAgeGame and Safari4x4Game together give Safari4x4NormColor.
		TmpNormColor = AssassinNormColor;
		if (MenuMainLoop.AssassinGame) {
			TmpNormColor = AssassinNormColor;
		}
		if (MenuMainLoop.Dino2Game) {
			TmpNormColor = DinoSafariNormColor;
		}
		if (MenuMainLoop.DinoSafariGame) {
			TmpNormColor = DinosaurSafariNormColor;
		}
		if (MenuMainLoop.IceAgeGame) {
			TmpNormColor = IceAgeNormColor;
		}
		if (MenuMainLoop.TrophyHuntGame) {
			TmpNormColor = TrophyHuntNormColor;
		}
		if (MenuMainLoop.Safari2Game) {
			TmpNormColor = SafariNormColor;
		}
		if (MenuMainLoop.Safari4x4Game) {
			TmpNormColor = Safari4x4NormColor;
		}

		for (int i = 0; i < ButtonsImages.Length; i++) {
			ButtonsImages [i].color = TmpNormColor;
		}

		// Every open and back method plays states on anim, so they rely on Start having run first.
		anim = GetComponent<Animator> ();

		// Writes quickSaveSlotID under the "quickSaveSlot" key each time the menu starts.
		PlayerPrefs.SetInt ("quickSaveSlot", quickSaveSlotID);
	}

	/// <summary>
	/// Only input is turned off; alpha is untouched, so panels stay visible while callers re-enable
	/// the one group they need.
	/// </summary>
	public void AllCanvasGroupOff(){
		MainCanvasGroup.interactable = false;
		MainCanvasGroup.blocksRaycasts = false;
		UpgradeCanvasGroup.interactable = false;
		UpgradeCanvasGroup.blocksRaycasts = false;
		ShopCanvasGroup.interactable = false;
		ShopCanvasGroup.blocksRaycasts = false;
		OptionsCanvasGroup.interactable = false;
		OptionsCanvasGroup.blocksRaycasts = false;
		ControlsCanvasGroup.interactable = false;
		ControlsCanvasGroup.blocksRaycasts = false;
		GraphicsCanvasGroup.interactable = false;
		GraphicsCanvasGroup.blocksRaycasts = false;
	}


	public void openOptions(){
		AllCanvasGroupOff ();
		OptionsCanvasGroup.interactable = true;
		OptionsCanvasGroup.blocksRaycasts = true;
		MainOptionsPanel.SetActive (true);
		ComingFromSungaShop = false;
		// Resetting the shop flag here means a later openUpgrades from options shows no fader.
		UpgradesFader.SetActive (false);
		anim.Play ("buttonTweenAnims_on");
		playClickSound ();
	}
	// Options Open | Upgrade Panel
	public void openUpgrades(){
		AllCanvasGroupOff ();
		UpgradeCanvasGroup.interactable = true;
		UpgradeCanvasGroup.blocksRaycasts = true;
		MainOptionsPanel.SetActive (false);
		SungaShopPanel.SetActive (false);
		UpgradesPanel.SetActive (true);
		// Fader is shown by openSungaShop, so leaving the shop for upgrades hides it.
		Fader.SetActive (false);
		UpgradesFader.SetActive (false);
		if (ComingFromSungaShop) {
			UpgradesFader.SetActive (true);
		}
		ComingFromSungaShop = false;
		anim.Play ("buttonTweenAnims_on");
		playClickSound ();
	}
	// Options Open | Sunga Shop
	public void openSungaShop(){
		AllCanvasGroupOff ();
		ShopCanvasGroup.interactable = true;
		ShopCanvasGroup.blocksRaycasts = true;
		UpgradesPanel.SetActive (false);
		SungaShopPanel.SetActive (true);
		Fader.SetActive (true);
		ComingFromSungaShop = true;
		anim.Play ("buttonTweenAnims_on");
		playClickSound ();
	}
	// Options Open | Start Game | Options Deactivate
	public void openStartGameOptions(){
		// Canvas groups are left as they are, so whichever group was interactable stays so.
		MainOptionsPanel.SetActive (false);
		anim.Play ("buttonTweenAnims_on");
		playClickSound ();
	}
	// Options Open | Settings Open | Controls Open
	public void openOptions_Controls(){
		AllCanvasGroupOff ();
		ControlsCanvasGroup.interactable = true;
		ControlsCanvasGroup.blocksRaycasts = true;
		ControlsPanel.SetActive (true);
		GfxPanel.SetActive (false);
		LoadGamePanel.SetActive (false);

		anim.Play ("OptTweenAnim_on");
		playClickSound ();
	}
	// Options Open | Settings Open | Graphics Open
	public void openOptions_Gfx(){
		AllCanvasGroupOff ();
		GraphicsCanvasGroup.interactable = true;
		GraphicsCanvasGroup.blocksRaycasts = true;
		GfxPanel.SetActive (true);
		ControlsPanel.SetActive (false);
		LoadGamePanel.SetActive (false);

		anim.Play ("OptTweenAnim_on");
		playClickSound ();
	}
	// Options Open | LoadGamePanel Open
	public void openContinue_Load(){
		// Like openStartGameOptions, this changes no canvas group, unlike the Controls and
		// Graphics openers.
		LoadGamePanel.SetActive (true);
		ControlsPanel.SetActive (false);
		GfxPanel.SetActive (false);

		anim.Play ("OptTweenAnim_on");
		playClickSound ();
	}

	public void openOptions_Game(){
	}

	/// <summary>
	/// Marks the options as opened from in-game, so back_options later notifies MenuMainLoop.
	/// </summary>
	public void InGameOptionsOn(){
		InGameOptions = true;
		ControlsPanel.SetActive (false);

		openOptions ();
	}

	//Start New Game
	public void newGame()
	{
		// A null or empty scene name only logs a message; no scene loads.
		if(!string.IsNullOrEmpty(newGameSceneName))
		{
			SceneManager.LoadScene(newGameSceneName);
		}
		else
		{
			Debug.Log("Please write a scene name in the 'newGameSceneName' field of the Main Menu Script and don't forget to add that scene in the Build Settings!");
		}
	}

	//Back From Sub-Menu
	public void HomeClickedResetToMainMenu(){
		anim.Play ("buttonTweenAnims_off");
		UpgradesPanel.SetActive (false);
		UpgradesFader.SetActive (false);

		ControlsPanel.SetActive (false);
		MainOptionsPanel.SetActive (false);
		AllCanvasGroupOff ();
		MainCanvasGroup.interactable = true;
		MainCanvasGroup.blocksRaycasts = true;
	}

	/// <summary>
	/// Differs from HomeClickedResetToMainMenu by also hiding GfxPanel, playing a click and, for
	/// in-game options, handing control back to MenuMainLoop.
	/// </summary>
	public void back_options(){
		anim.Play ("buttonTweenAnims_off");
		UpgradesPanel.SetActive (false);
		UpgradesFader.SetActive (false);
		AllCanvasGroupOff ();
		MainCanvasGroup.interactable = true;
		MainCanvasGroup.blocksRaycasts = true;

		ControlsPanel.SetActive (false);
		GfxPanel.SetActive (false);
		playClickSound ();

		if (InGameOptions) {
			InGameOptions = false;
			MenuMainLoop.HelpClosed ();
		}
	}

	// (from options panels)
	public void back_options_panels(){
		// Panel active states are left alone; only the animation and which group takes input
		// change.
		anim.Play ("OptTweenAnim_off");
		AllCanvasGroupOff ();
		OptionsCanvasGroup.interactable = true;
		OptionsCanvasGroup.blocksRaycasts = true;
		playClickSound ();
	}


	public void Quit()
	{
		Application.Quit ();
	}


	 public void playHoverClip(){
		 // Replaces the clip on the shared source, so a hover cuts off whatever MenuAudioSource
		 // was playing; clicks go through AudioOneShot instead.
		 MenuAudioSource.clip = HoverClip;
		 MenuAudioSource.Play ();
	 }

	public void playClickSound(){
		AudioOneShot.PlayBoomSound ();
	}
}
