/*
 * Loads the saved control scheme on Awake, choosing and saving per-platform defaults on first run,
 * and passes the easy/pad flags on to ShooterGameCamera. The options panel and the tutorial panel
 * are kept in step: the selected scheme's groups are fully opaque, the other's are dimmed to half
 * alpha, and the selected image shows the pad or joystick sprite. The two ChangeControls methods
 * are UI handlers that update the flags, the visuals and PlayerPrefs together, then call
 * UpdateControls so the camera rereads the flags.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseControlSystem : MonoBehaviour
{
	[Header("Settings")]
	public bool EasyControls;
	public bool PadControls;
	[Header("Sprites")]
	public Sprite JoySprite;
	public Sprite PadSprite;
	[Header("Options Images")]
	public Image EasyControlsImage;
	public Image ExpertControlsImage;
	[Header("Options Canvas Groups")]
	public CanvasGroup EasyCanvasGroup;
	public CanvasGroup ExpertCanvasGroup;
	[Header("Tutorial Images")]
	public Image TutorialEasyControlsImage;
	public Image TutorialExpertControlsImage;
	[Header("Tutorial Canvas Groups")]
	public CanvasGroup TutorialEasyCanvasGroup;
	public CanvasGroup TutorialExpertCanvasGroup;
	[Header("Outside Scripts")]
	public MenuMainLoop MenuMainLoop;
	public MainLoop MainLoop;
	public ShooterGameCamera ShooterGameCamera;
	
	void Awake()
	{
		int ControlSystemSetupInt = 0;
		ControlSystemSetupInt = PlayerPrefs.GetInt("ControlSystemSetup");
		
		// The TV flag forces the value 1, which is never above 2, so TV builds reapply their
		// defaults on every launch and ignore saved choices.
		if ( MenuMainLoop.TVVersion )
		{
			ControlSystemSetupInt = 1;
		}
		
		// Only a value of 3 or more, written at the end of every Awake, restores the saved flags;
		// a missing key reads as 0 and falls through to the defaults.
		if ( ControlSystemSetupInt > 2 )
		{
			ControlSystemSetupInt = PlayerPrefs.GetInt("EasyControls");
			if ( ControlSystemSetupInt > 0 )
			{
				EasyControls = true;
			}
			else
			{
				EasyControls = false;
			}
			ControlSystemSetupInt = PlayerPrefs.GetInt("PadControls");
			if ( ControlSystemSetupInt > 0 )
			{
				PadControls = true;
			}
			else
			{
				PadControls = false;
			}
		}
		else
		{
			if ( MenuMainLoop.TVVersion )
			{
				EasyControls = true;
				PlayerPrefs.SetInt("EasyControls",1);
				PadControls = false;
				PlayerPrefs.SetInt("PadControls",0);
			}
			else
			{
				EasyControls = true;
				PlayerPrefs.SetInt("EasyControls",1);
				PadControls = true;
				PlayerPrefs.SetInt("PadControls",1);
			}
			
			// This check runs after the TV/other default, so a Mac, Win10 PC or FB build always
			// ends with both flags false and saved as 0.
			if ( MenuMainLoop.MacVersion || MenuMainLoop.Win10PCVersion || MenuMainLoop.FBVersion )
			{
				EasyControls = false;
				PlayerPrefs.SetInt("EasyControls",0);
				PadControls = false;
				PlayerPrefs.SetInt("PadControls",0);
			}
		}
		
		if ( EasyControls )
		{
			ShooterGameCamera.EasyControls = true;
		}
		else
		{
			ShooterGameCamera.EasyControls = false;
		}
		if ( PadControls )
		{
			ShooterGameCamera.PadControls = true;
		}
		else
		{
			ShooterGameCamera.PadControls = false;
		}
		
		// Written after the flags are saved, so the next non-TV launch restores them instead of
		// resetting to defaults.
		PlayerPrefs.SetInt("ControlSystemSetup",3);
		PlayerPrefs.Save();
		
		SetControls();
	}
	
	/// <summary>
	/// Only the selected panel's image gets a new sprite; the dimmed panel keeps whatever sprite it
	/// last showed, which the Change methods later read back.
	/// </summary>
	public void SetControls()
	{
		if ( EasyControls )
		{
			EasyCanvasGroup.alpha = 1;
			TutorialEasyCanvasGroup.alpha = 1;
			ExpertCanvasGroup.alpha = 0.5f;
			TutorialExpertCanvasGroup.alpha = 0.5f;
			
			if ( PadControls )
			{
				EasyControlsImage.sprite = PadSprite;
				TutorialEasyControlsImage.sprite = PadSprite;
			}
			else
			{
				EasyControlsImage.sprite = JoySprite;
				TutorialEasyControlsImage.sprite = JoySprite;
			}
		}
		else
		{
			EasyCanvasGroup.alpha = 0.5f;
			TutorialEasyCanvasGroup.alpha = 0.5f;
			ExpertCanvasGroup.alpha = 1;
			TutorialExpertCanvasGroup.alpha = 1;
			
			if ( PadControls )
			{
				ExpertControlsImage.sprite = PadSprite;
				TutorialExpertControlsImage.sprite = PadSprite;
			}
			else
			{
				ExpertControlsImage.sprite = JoySprite;
				TutorialExpertControlsImage.sprite = JoySprite;
			}
		}
		
		ShooterGameCamera.UpdateControls();
	}
	
	public void ChangeControlsEasy()
	{
		// Alpha is exactly 1 only when this panel is already selected, so a tap on the selected
		// panel flips pad and joystick, while a tap on the dimmed panel just selects it with its
		// current sprite.
		if ( EasyCanvasGroup.alpha == 1 )
		{
			if ( EasyControlsImage.sprite == PadSprite )
			{
				EasyControlsImage.sprite = JoySprite;
				TutorialEasyControlsImage.sprite = JoySprite;
			}
			else
			{
				EasyControlsImage.sprite = PadSprite;
				TutorialEasyControlsImage.sprite = PadSprite;
			}
		}
		
		EasyControls = true;
		// PadControls is read back from the sprite, so the image is what decides the pad setting
		// here.
		if ( EasyControlsImage.sprite == PadSprite )
		{
			PadControls = true;
		}
		else
		{
			PadControls = false;
		}
		
		EasyCanvasGroup.alpha = 1;
		TutorialEasyCanvasGroup.alpha = 1;
		ExpertCanvasGroup.alpha = 0.5f;
		TutorialExpertCanvasGroup.alpha = 0.5f;
		
		PlayerPrefs.SetInt("EasyControls",1);
		if ( PadControls )
		{
			PlayerPrefs.SetInt("PadControls",1);
		}
		else
		{
			PlayerPrefs.SetInt("PadControls",0);
		}
		PlayerPrefs.Save();
		
		ShooterGameCamera.UpdateControls();
	}
	
	public void ChangeControlsExpert()
	{
		// Same rule as the easy handler: a tap on the selected expert panel flips its sprite, and
		// a tap on the dimmed one only selects it.
		if ( ExpertCanvasGroup.alpha == 1 )
		{
			if ( ExpertControlsImage.sprite == PadSprite )
			{
				ExpertControlsImage.sprite = JoySprite;
				TutorialExpertControlsImage.sprite = JoySprite;
			}
			else
			{
				ExpertControlsImage.sprite = PadSprite;
				TutorialExpertControlsImage.sprite = PadSprite;
			}
		}
		
		EasyControls = false;
		if ( ExpertControlsImage.sprite == PadSprite )
		{
			PadControls = true;
		}
		else
		{
			PadControls = false;
		}
		
		EasyCanvasGroup.alpha = 0.5f;
		TutorialEasyCanvasGroup.alpha = 0.5f;
		ExpertCanvasGroup.alpha = 1;
		TutorialExpertCanvasGroup.alpha = 1;
		
		PlayerPrefs.SetInt("EasyControls",0);
		if ( PadControls )
		{
			PlayerPrefs.SetInt("PadControls",1);
		}
		else
		{
			PlayerPrefs.SetInt("PadControls",0);
		}
		PlayerPrefs.Save();
		
		ShooterGameCamera.UpdateControls();
	}
}
