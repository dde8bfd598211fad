/*
 * Drives the controller menus of the TV builds. Each frame, Update runs the block for every screen
 * flag that is true: pause, in-game item bar, golden bone, die, and die without offer.
 * UpdateControlStates turns presses into at most one button flag per call, gated by a countdown
 * that ReTime restarts after each accepted move. The ButtonActivate methods move the highlight by
 * setting SelectionNo, raising the screen flag and cross-fading Animation clips between
 * TVHighlight and TVNormal. WeaponsLeftSelect and WeaponsRightSelect step through the item bar,
 * skipping items whose objects are inactive, and actions go to MainLoop, NGUIMessages and the
 * character, horse, zip-line and night-vision controllers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;

public class TVControlsGame : MonoBehaviour
	{
	
	/// <summary>
	/// The screen flags are independent bools, so more than one can be true at once; Update tries
	/// their blocks in this order until one of them acts and returns.
	/// </summary>
	public bool TVPauseScreen;
	public bool TVGameScreen;
	public bool TVGoldenBoneScreen;
	public bool TVDieScreen;
	public bool TVDieNoOfferScreen;
	/// <summary>
	/// Cleared when the die, golden-bone and die-without-offer screens open, and when Resume, Home
	/// or Options is highlighted on the pause menu.
	/// </summary>
	public bool CanPress;
	
//************************************************************************************************************************
//************************************************************************************************************************		
	
	public Player player; // The rewired player
	public int playerId = 0; // The Rewired player id of this character
	/// <summary>
	/// Only x and y are written, each clamped to -1..1 by UpdateControlStates before the direction
	/// thresholds are tested.
	/// </summary>
	public Vector3 LeftJoystick;
	public Vector3 RightJoystick;
	/// <summary>
	/// The current highlight, whose meaning depends on the screen: 0 to 10 on the item bar, 0 to 4
	/// on the pause menu, and 0 for Yes or 1 for No on the die and golden-bone screens.
	/// </summary>
	public int SelectionNo;
	/// <summary>
	/// The input cooldown, counted in UpdateControlStates calls rather than seconds; Awake sets it
	/// to 13.
	/// </summary>
	public int ResponseTimeCountMax;
	/// <summary>
	/// Counts down by one per UpdateControlStates call; input is polled only while it is zero, and
	/// ReTime refills it.
	/// </summary>
	int ResponseTimeCount;
	
	/// <summary>
	/// These flags are cleared at the start of every UpdateControlStates call. At most one is set
	/// per call, and it stays set only until the next call.
	/// </summary>
	[Header ("Buttons & Control States")]
	public bool A_Button_Pressed;
	public bool B_Button_Pressed;
	public bool X_Button_Pressed;
	public bool Y_Button_Pressed;
	public bool Left_Button_Pressed;
	public bool Right_Button_Pressed;
	public bool Up_Button_Pressed;
	public bool Down_Button_Pressed;

	/// <summary>
	/// Bounds for WeaponsLeftSelect and WeaponsRightSelect. The first pair spans slots 0 up to at
	/// most 6 and is set by CompoundBowButtonActivate; the second spans slots 7 to 10 and is set by
	/// MediKitsButtonActivate.
	/// </summary>
	[Header ("Game Screen")]
	public bool CanPressLeftShoulder;
	public bool CanPressRightShoulder;
	public int FirstMinNo;
	public int FirstMaxNo;
	public int SecondMinNo;
	public int SecondMaxNo;	
	public bool ArcheryHit;
	/// <summary>
	/// Set true here when a B or Y press dismisses an archery hit.
	/// </summary>
	public bool ArcheryCanPress;
	
	/// <summary>
	/// Item-bar highlight clips, one for each slot used by Update's Y handling; the pistol variants
	/// share slots 0 and 1 with the bows.
	/// </summary>
	[Header ("Weapons Pistol Replacements")]
	public Animation PistolCompoundAni;
	public Animation PistolCrossbowAni;

	[Header ("Weapons Standard")]
	public Animation CompoundBowAni;
	public Animation CrossBowAni;
	
	[Header ("Weapons Others")]
	public Animation WhistleAni;
	public Animation StrapsAni;
	public Animation NightGooglesAni;
	public Animation CampFireAni;
	
	public Animation AddLogsAni;
	public Animation MirrorAni;
	public Animation ProxMinesAni;
	public Animation MediKitsAni;	
	public Animation GasCansAni;
	
	[Header ("Die Screen")]
	public Animation DieYesButtonAni;
	public Animation DieNoButtonAni;
	public Animation DieNoOfferButtonAni;
	
	[Header ("Golden Bone Screen")]
	public Animation BoneYesButtonAni;
	public Animation BoneNoButtonAni;
	
	[Header ("Pause Screen")]
	public Animation PauseResumeButtonAni;
	public Animation PauseHomeButtonAni;
	public Animation PauseOptionsButtonAni;
	public Animation PauseQuestButtonAni;
	public Animation PauseTrackerButtonAni;
	
	[Header ("SFX")]
	public AudioSource ButtonSound;
	public AudioSource ButtonClickSound;
	
	[Header ("Outside Scripts")]
	public MainLoop MainLoop;
	public AIHumanCharacterController AIHumanCharacterController;
	public AHorseCharacterController AHorseCharacterController;
	public NightVisionEffect NightVisionEffect;
	public AIZipLineController AIZipLineController;
	public NGUIMessages NGUIMessages;
	
//************************************************************************************************************************
//************************************************************************************************************************			
	void Awake()
		{
		// Every Rewired read in this class goes through this player.
		player = ReInput.players.GetPlayer(playerId);
		CompoundBowAni.enabled = false;
		if (MainLoop.AmazonTVVersion)
		{
		// With 13, a ReTime leaves the next twelve UpdateControlStates calls without polling, and
		// input is read again on the thirteenth.
		ResponseTimeCountMax = 13;
		}
		else
		{
		ResponseTimeCountMax = 13;
		}
		}
	
//************************************************************************************************************************
//************************************************************************************************************************	
	void UpdateControlStates()
	{
	// The flags are cleared on every call so a press is reported for exactly one call; screens
	// read them right after calling this.
	A_Button_Pressed = false;
	B_Button_Pressed = false;
	X_Button_Pressed = false;
	Y_Button_Pressed = false;
	Left_Button_Pressed = false;
	Right_Button_Pressed = false;
	Up_Button_Pressed = false;
	Down_Button_Pressed = false;	
	
	
	// The decrement comes first, so a count of 1 becomes 0 and input is polled in the same call.
	if (ResponseTimeCount > 0)
	{
	ResponseTimeCount -= 1;
	}
	
	if (ResponseTimeCount == 0)
	{
	
	// Win10 builds map only B, from Escape or the Rewired B action, and return before any other
	// input is read. Nothing is read while NGUIMessages.MapScrollOpening is true.
	if (MainLoop.Win10Version)
	{
		if(NGUIMessages.MapScrollOpening == false)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
			B_Button_Pressed = true;
			return;
			}
			
			if (player.GetButtonDown("B"))
			{
			B_Button_Pressed = true;
			return;
			}
		}
	return;
	}
	else if (MainLoop.AmazonTVVersion)
	{
	
		// Amazon TV remote keys are tried first; when none of them is down, control falls through
		// to the Rewired checks below.
		if (Input.GetKeyDown(KeyCode.KeypadEnter))
		{
		A_Button_Pressed = true;
		return;
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
		B_Button_Pressed = true;
		return;
		}
		
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
		Left_Button_Pressed = true;
		return;
		}	
		
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
		Right_Button_Pressed = true;
		return;
		}	
		
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
		Up_Button_Pressed = true;
		return;
		}	
		
		if (Input.GetKeyDown(KeyCode.DownArrow))
		{
		Down_Button_Pressed = true;
		return;
		}
		
	}
	
	// Early returns give a fixed priority: A, B, X, Y, then the stick's horizontal axis, then its
	// vertical axis. GetButtonDown is true only on the frame of the press, so a button pressed
	// while the cooldown runs is never reported.
	if (player.GetButtonDown("A"))
	{
	A_Button_Pressed = true;
	return;
	}
	
	if (player.GetButtonDown("B"))
	{
	B_Button_Pressed = true;
	return;
	}
	
	if (player.GetButtonDown("X"))
	{
	X_Button_Pressed = true;
	return;
	}	
	
	if (player.GetButtonDown("Y"))
	{
	Y_Button_Pressed = true;
	return;
	}
		
	// The stick is read only when no face button fired in this call.
	LeftJoystick.x =  Mathf.Clamp(player.GetAxis("Horizontal"), -1f, 1f);
	LeftJoystick.y =  Mathf.Clamp(player.GetAxis("Vertical"), -1f, 1f);
	
	// Horizontal needs a magnitude above 0.7 and is checked before vertical, which needs above
	// 0.5. At x = 0.6, y = 0.6 the result is Up; at x = -0.8 it is Left whatever y is.
	if (LeftJoystick.x != 0)
	{
		if (LeftJoystick.x < -0.7f)
		{
		Left_Button_Pressed = true;
		return;
		}	
		
		if (LeftJoystick.x > 0.7f)
		{
		Right_Button_Pressed = true;
		return;
		}	
	}

	if (LeftJoystick.y != 0)
	{			 
		if (LeftJoystick.y > 0.5f)
		{
		Up_Button_Pressed = true;
		return;
		}	
		
		if (LeftJoystick.y < -0.5f)
		{
		Down_Button_Pressed = true;
		return;
		}
	}	

	}

	}

//************************************************************************************************************************
//************************************************************************************************************************			
	void ReTime()
		{
		// Callers invoke this when they accept a move or choice. Because the stick is read as a
		// level rather than an edge, a held stick then steps the highlight once per cooldown
		// instead of on every call.
		ResponseTimeCount = ResponseTimeCountMax;
		}
	
//************************************************************************************************************************
//************************************************************************************************************************		
	void Update () 
		{	
		
		// On Win10 and FB builds the pause block handles only B, which just clears TVPauseScreen,
		// and then returns. Mac and Win10PC builds return after reading input without acting on
		// it.
		if (TVPauseScreen)
			{
			UpdateControlStates();

			if (MainLoop.Win10Version || MainLoop.FBVersion)
			{
			if(B_Button_Pressed)
				{
				ReTime();
				TVPauseScreen = false;
				return;
				}
			return;
			}
			else	
			if (MainLoop.MacVersion || MainLoop.Win10PCVersion ||  MainLoop.FBVersion)
			{
			return;
			}
			
			// Two columns: Resume, Home, Options on the left; Tracker above Quest on the right.
			if(Up_Button_Pressed)
				{
				// Each move calls the target button's Activate method, which sets SelectionNo. Up
				// from Quest (3) therefore lands on Tracker (4), while Up from Resume (0) or
				// Tracker (4) does nothing.
				if (SelectionNo == 1)
				{
				ReTime();
				PauseResumeButtonActivate();
				return;
				}

				if (SelectionNo == 2)
				{
				ReTime();
				PauseHomeButtonActivate();
				return;
				}
				
				if (SelectionNo == 3)
				{
				ReTime();
				PauseTrackerButtonActivate();
				return;
				}
				}
			
			if(Down_Button_Pressed)
				{
				if (SelectionNo == 0)
				{
				ReTime();
				PauseHomeButtonActivate();
				return;
				}
				
				if (SelectionNo == 1)
				{
				ReTime();
				PauseOptionsButtonActivate();
				return;
				}
							
				if (SelectionNo == 4)
				{
				ReTime();
				PauseQuestButtonActivate();
				return;
				}	
				}
				
			// Right goes from Resume or Home to Tracker and from Options to Quest. Left goes from
			// Quest to Options and from Tracker to Resume.
			if(Right_Button_Pressed)
				{
				if (SelectionNo == 0 || SelectionNo == 1)
				{
				ReTime();
				PauseTrackerButtonActivate();
				return;
				}
				
				if (SelectionNo == 2)
				{
				ReTime();
				PauseQuestButtonActivate();
				return;
				}
				}

			if(Left_Button_Pressed)
				{
				if (SelectionNo == 3)
				{
				ReTime();
				PauseOptionsButtonActivate();
				return;
				}
				
				if (SelectionNo == 4)
				{
				ReTime();
				PauseResumeButtonActivate();
				return;
				}
				}	
			
			if (A_Button_Pressed)
				{
				if (MainLoop.MacVersion || MainLoop.Win10PCVersion ||  MainLoop.FBVersion)
					{
					return;
					}
				
				// Slot 0 resumes the game, or ends the tutorial instead when MainLoop.Tutorial is
				// set. Slots 0 to 3 close the pause screen, but Tracker (4) only toggles the
				// tracker and leaves the menu open.
				if (SelectionNo == 0)
					{
					ReTime();
					if (MainLoop.Tutorial)
						{
						MainLoop.TutorialEnd();
						}
					else
						{
						NGUIMessages.PauseResumeClicked();
						}
					TVPauseScreen = false;
					return;
					}
				
				if (SelectionNo == 1)
				{
				ReTime();
				TVPauseScreen = false;
				NGUIMessages.HomeClicked();
				return;
				}
				
				if (SelectionNo == 2)
				{
				ReTime();
				MainLoop.OptionsClicked();
				TVPauseScreen = false;
				return;
				}
				
				if (SelectionNo == 3)
				{
				ReTime();
				NGUIMessages.QuestClicked();
				TVPauseScreen = false;
				return;
				}
				
				if (SelectionNo == 4)
				{
				ReTime();
				MainLoop.TrackerToggle();
				return;
				}	
				}
				
			// B resumes without restarting the cooldown.
			if (B_Button_Pressed)
			{
			NGUIMessages.PauseResumeClicked();
			TVPauseScreen = false;
			return;
			}
			
			// Y is read straight from Rewired, so it also resumes while the cooldown is running
			// and the flags above stay false.
			if (player.GetButtonDown("Y"))
			{
			NGUIMessages.PauseResumeClicked();
			TVPauseScreen = false;
			return;
			}
			}
			
//************************************************************************************************************************
//************************************************************************************************************************		
		if (TVGameScreen)
		{		
		// Shoulder and Y presses on the game screen are read directly from Rewired, not through
		// the flags, so they ignore the cooldown; only archery dismissal goes through it.
		UpdateControlStates();
		
		// An archery hit takes over the game screen until B or Y dismisses it. Those two come
		// through the cooldown-gated flags, and the unconditional return blocks item input
		// meanwhile.
		if (ArcheryHit)
			{
			if(B_Button_Pressed || Y_Button_Pressed)
				{
				ReTime();
				ArcheryCanPress = true;				
				AIHumanCharacterController.ArrowTouchScreen();
				ArcheryHit = false;
				}
			return;
			}
		else
		{
		// The left shoulder steps the selection up and the right shoulder steps it down. Both are
		// limited to 0..10 here and further by the min/max bounds inside the select methods.
		if (player.GetButtonDown("LeftTopShoulder") && SelectionNo < 10)
			{
			WeaponsLeftSelect();
			return;
			}
		
		if (player.GetButtonDown("RightTopShoulder") && SelectionNo > 0)
			{
			WeaponsRightSelect();
			return;
			}
		
		// Y uses the highlighted slot. Slots 0 and 1 fire the pistol when its pistol-form object
		// is active and the bow or crossbow otherwise, then re-run that slot's highlight method;
		// slot 0's method also recomputes the first-range bounds. Slots 2 to 10 call, in order:
		// whistle, zip-line strap, night vision, camp fire, add log, portal, mine, medikit and gas
		// can.
		if (player.GetButtonDown("Y"))
			{												
			if (SelectionNo == 0)
			{
			
				if (AIHumanCharacterController.ItemPistolCompoundObj.activeSelf)
				{
				AIHumanCharacterController.UsePistol();
				}
				else
				{
				AIHumanCharacterController.UseCompoundBow();
				}				
			CompoundBowButtonActivate();
			return;
			}	
			
			if (SelectionNo == 1)
			{
			
				if (AIHumanCharacterController.ItemPistolObj.activeSelf)
				{
				AIHumanCharacterController.UsePistol();
				}
				else
				{								
				AIHumanCharacterController.UsePistolCrossbow();
				}				
			CrossBowButtonActivate();
			return;
			}	

			if (SelectionNo == 2)
			{
			AHorseCharacterController.Whistle();
			return;
			}

			if (SelectionNo == 3)
			{
			AIZipLineController.ZipLineStrapOnSetUp();
			return;
			}

			if (SelectionNo == 4)
			{
			AIHumanCharacterController.NightVisionToggle();
			NightVisionEffect.GooglesOn();
			return;
			}

			if (SelectionNo == 5)
			{
			// After a fire is built, the highlight moves on to add-logs (slot 6).
			AIHumanCharacterController.BuildCampFire();
			AddLogButtonActivate();
			return;
			}

			if (SelectionNo == 6)
			{
			AIHumanCharacterController.AddLogCampFire();
			return;
			}
			
			if (SelectionNo == 7)
			{
			AIHumanCharacterController.UsePortal();
			return;
			}
			
			if (SelectionNo == 8)
			{
			AIHumanCharacterController.UseProxMine();
			return;
			}
			
			if (SelectionNo == 9)
			{
			AIHumanCharacterController.UseMediKit();
			return;
			}
			
			if (SelectionNo == 10)
			{
			AIHumanCharacterController.UseGasCanister();
			return;
			}
			}
			}
		}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		if (TVDieScreen)
			{
			// Slot 0 is Yes, which plays the die ad and then clears every screen flag. Slot 1 is
			// No, which calls GameToMenu without clearing any flag here.
			UpdateControlStates();
			
			if(Right_Button_Pressed)
				{
				if (SelectionNo == 0)
				{
				ReTime();
				DieNoButtonActivate();
				return;
				}
				}
				
			if(Left_Button_Pressed)
				{
				if (SelectionNo == 1)
				{
				ReTime();
				DieYesButtonActivate();
				return;
				}
				}
				
			if (A_Button_Pressed)
				{
				if (SelectionNo == 0)
				{
				ReTime();
				MainLoop.PlayDieAd();
				AllScreensReset();
				return;
				}
				
				if (SelectionNo == 1)
				{
				ReTime();
				MainLoop.GameToMenu();
				return;
				}	
				}
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		if (TVGoldenBoneScreen)
			{
			// Uses the same Yes/No layout as the die screen. A is ignored on Mac and FB builds,
			// and either choice clears TVGoldenBoneScreen after notifying the character
			// controller.
			UpdateControlStates();
			
			if(Right_Button_Pressed)
				{
				if (SelectionNo == 0)
				{
				ReTime();
				GoldenBoneNoButtonActivate();
				return;
				}
				}
				
			if(Left_Button_Pressed)
				{
				if (SelectionNo == 1)
				{
				ReTime();
				GoldenBoneYesButtonActivate();
				return;
				}
				}
				
			if (A_Button_Pressed && !MainLoop.MacVersion && !MainLoop.FBVersion)
				{
				if (SelectionNo == 0)
					{
					ReTime();
					MainLoop.OurAIHumanCharController.BoneGoldYes();
					MainLoop.GoBuyGoldenTicket();
					TVGoldenBoneScreen = false;
					return;
					}
				
				if (SelectionNo == 1)
					{
					ReTime();
					MainLoop.OurAIHumanCharController.BoneGoldNo();
					TVGoldenBoneScreen = false;
					return;
					}	
				}
			}
		
//************************************************************************************************************************
//************************************************************************************************************************				
		if (TVDieNoOfferScreen)
		{		
		// Only A is handled; there is no choice to move between.
		UpdateControlStates();
		
		if (A_Button_Pressed)
		{
		ReTime();
		MainLoop.GameToMenu();
		return;
		}			
		}
		}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void WeaponsRightSelect()
			{
			// Does nothing outside the TV build. Every Activate method below has the same guard,
			// so on other builds none of them changes SelectionNo or a screen flag.
			if (!MainLoop.TVVersion)
				{
				return;
				}
					
			// Steps down one unless already at a lower bound; the checks below then run in
			// descending order, so each skip falls into the next lower check. From slot 5 with
			// goggles hidden and straps shown, the step gives 4, the hidden goggles push it to 3,
			// and StrapButtonActivate highlights slot 3.
			if (SelectionNo != FirstMinNo && SelectionNo != SecondMinNo)
				{
				SelectionNo--;
				}
						
			if (SelectionNo == 9)
				{			
				if (AIHumanCharacterController.ItemMediKitObj.activeSelf)
				{
				MediKitsButtonActivate();		
				}
				else
				{
				SelectionNo--;
				}
				} 
				
			if (SelectionNo == 8)
				{			
				if (AIHumanCharacterController.ItemMinesObj.activeSelf)
				{
				ProxMinesButtonActivate();		
				}
				else
				{
				SelectionNo--;
				}
				} 
				
			if (SelectionNo == 7)
				{			
				if (AIHumanCharacterController.ItemMirrorObj.activeSelf)
				{
				MirrorButtonActivate();		
				}
				else
				{
				SelectionNo--;
				}
				} 
			
			if (SelectionNo == 5)
				{			
				if (AIHumanCharacterController.TVCampFireButtonObj.activeSelf)
				{
				BuildCampFireButtonActivate();		
				}
				else
				{
				SelectionNo--;
				}
				} 
				
			if (SelectionNo == 4)
				{			
				if (AIHumanCharacterController.TVNightGooglesButtonObj.activeSelf)
				{
				NightGooglesButtonActivate();		
				}
				else
				{
				SelectionNo--;
				}
				} 
				
			if (SelectionNo == 3)
				{			
				if (AIHumanCharacterController.ItemStrapObj.activeSelf)
				{
				StrapButtonActivate();		
				}
				else
				{
				SelectionNo--;
				}
				} 
				
			if (SelectionNo == 2)
				{			
				if (AIHumanCharacterController.ItemWhistleObj.activeSelf)
				{
				WhistleButtonActivate();		
				}
				else
				{
				SelectionNo--;
				}
				} 

			if (SelectionNo == 1)
				{			
				if (AIHumanCharacterController.ItemPistolCrossbowObj.activeSelf || AIHumanCharacterController.ItemPistolObj.activeSelf)
				{
				CrossBowButtonActivate();		
				}
				else
				{
				SelectionNo--;
				}
				} 	

			// Slot 0 is the floor: whether reached directly or by cascading, it highlights the
			// compound bow.
			if (SelectionNo == 0)
				{
				CompoundBowButtonActivate();
				}				
			}

//************************************************************************************************************************
//************************************************************************************************************************					
		public void WeaponsLeftSelect()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}

			// Steps up one unless at FirstMaxNo or SecondMaxNo; the ascending checks then skip
			// hidden items. From slot 2 with straps hidden and goggles shown, the step gives 3,
			// the hidden straps push it to 4, and NightGooglesButtonActivate sets slot 4.
			if (SelectionNo != FirstMaxNo && SelectionNo != SecondMaxNo)
				{
				SelectionNo++;
				}
				
			if (SelectionNo == 1)
				{			
				if (AIHumanCharacterController.ItemPistolCrossbowObj.activeSelf || AIHumanCharacterController.ItemPistolObj.activeSelf)
				{
				CrossBowButtonActivate();		
				}
				else
				{
				SelectionNo++;
				}
				} 	
				
			if (SelectionNo == 2)
				{			
				if (AIHumanCharacterController.ItemWhistleObj.activeSelf)
				{
				WhistleButtonActivate();		
				}
				else
				{
				SelectionNo++;
				}
				} 
				
			if (SelectionNo == 3)
				{			
				if (AIHumanCharacterController.ItemStrapObj.activeSelf)
				{
				StrapButtonActivate();		
				}
				else
				{
				SelectionNo++;
				}
				} 
				
			if (SelectionNo == 4)
				{			
				if (AIHumanCharacterController.TVNightGooglesButtonObj.activeSelf)
				{
				NightGooglesButtonActivate();	
				}
				else
				{
				SelectionNo++;
				}
				} 
				
			if (SelectionNo == 5)
				{			
				if (AIHumanCharacterController.TVCampFireButtonObj.activeSelf)
				{
				BuildCampFireButtonActivate();
				}
				else
				{
				SelectionNo++;
				}
				} 		

			if (SelectionNo == 6)
				{			
				if (AIHumanCharacterController.TVAddLogsButtonObj.activeSelf)
				{
				AddLogButtonActivate();
				}
				else
				{
				SelectionNo++;
				}
				} 		
				
			if (SelectionNo == 7)
				{			
				if (AIHumanCharacterController.ItemMirrorObj.activeSelf)
				{
				MirrorButtonActivate();
				}
				else
				{
				SelectionNo++;
				}
				} 
				
			if (SelectionNo == 8)
				{			
				if (AIHumanCharacterController.ItemMinesObj.activeSelf)
				{
				ProxMinesButtonActivate();
				}
				else
				{
				SelectionNo++;
				}
				} 
				
			if (SelectionNo == 9)
				{			
				if (AIHumanCharacterController.ItemMediKitObj.activeSelf)
				{
				MediKitsButtonActivate();		
				}
				else
				{
				SelectionNo++;
				}
				} 
				
			if (SelectionNo == 10)
				{			
				if (AIHumanCharacterController.ItemGasCanObj.activeSelf)
				{
				GasCansButtonActivate();		
				}
				else
				{
				SelectionNo++;
				}
				} 
				
			}
			
//************************************************************************************************************************
//************************************************************************************************************************				
		public void CompoundBowButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Recomputes the first range's upper bound, where the last check that finds its object
			// active wins. With whistle and camp fire shown but straps, goggles and logs hidden,
			// FirstMaxNo ends at 5.
			FirstMinNo = 0;
			FirstMaxNo = 1;
			if (AIHumanCharacterController.ItemWhistleObj.activeSelf)
				{
				FirstMaxNo = 2;
				}
			if (AIHumanCharacterController.ItemStrapObj.activeSelf)
				{
				FirstMaxNo = 3;
				}
			if (AIHumanCharacterController.TVNightGooglesButtonObj.activeSelf)
				{
				FirstMaxNo = 4;
				}
			if (AIHumanCharacterController.TVCampFireButtonObj.activeSelf)
				{
				FirstMaxNo = 5;
				}
			if (AIHumanCharacterController.TVAddLogsButtonObj.activeSelf)
				{
				FirstMaxNo = 6;
				}	
				
			TVGameScreen = true;
			SelectionNo = 0;
			// Every slot fades to TVNormal first, and the chosen clip is then cross-faded to
			// TVHighlight, so only one slot ends up highlighted.
			WeaponsAllOff();
			
			// When ItemCompoundBowBigObj is active, the pistol-compound clip gets slot 0's
			// highlight; otherwise the compound-bow clip does.
			if (AIHumanCharacterController.ItemCompoundBowBigObj.activeSelf)
				{
				PistolCompoundAni.enabled = false;
				PistolCompoundAni.enabled = true;
				PistolCompoundAni.CrossFade("TVHighlight");
				}
			else
				{
				CompoundBowAni.enabled = false;
				CompoundBowAni.enabled = true;
				CompoundBowAni.CrossFade("TVHighlight");
				}
			}
		
//************************************************************************************************************************
//************************************************************************************************************************			
		public void CrossBowButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			TVGameScreen = true;
			SelectionNo = 1;
			WeaponsAllOff();
			
			// The same choice applies for slot 1, keyed on ItemPistolCrossbowBigObj.
			if (AIHumanCharacterController.ItemPistolCrossbowBigObj.activeSelf)
				{
				PistolCrossbowAni.enabled = false;
				PistolCrossbowAni.enabled = true;			
				PistolCrossbowAni.CrossFade("TVHighlight");				
				}
			else
				{
				CrossBowAni.enabled = false;
				CrossBowAni.enabled = true;			
				CrossBowAni.CrossFade("TVHighlight");	
				}
			}
		
//************************************************************************************************************************
//************************************************************************************************************************			
		public void WhistleButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			TVGameScreen = true;
			// The component is toggled off and on before WeaponsAllOff, which also fades this clip
			// to TVNormal; the last CrossFade, to TVHighlight, sets its target state.
			WhistleAni.enabled = false;
			WhistleAni.enabled = true;
			SelectionNo = 2;
			WeaponsAllOff();
			WhistleAni.CrossFade("TVHighlight");
			}
		
//************************************************************************************************************************
//************************************************************************************************************************			
		public void StrapButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			TVGameScreen = true;
			StrapsAni.enabled = false;
			StrapsAni.enabled = true;
			SelectionNo = 3;
			WeaponsAllOff();
			StrapsAni.CrossFade("TVHighlight");
			}
		
//************************************************************************************************************************
//************************************************************************************************************************			
		public void NightGooglesButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			TVGameScreen = true;
			NightGooglesAni.enabled = false;
			NightGooglesAni.enabled = true;
			SelectionNo = 4;
			WeaponsAllOff();
			NightGooglesAni.CrossFade("TVHighlight");
			}
		
//************************************************************************************************************************
//************************************************************************************************************************			
		public void BuildCampFireButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			TVGameScreen = true;
			CampFireAni.enabled = false;
			CampFireAni.enabled = true;
			SelectionNo = 5;
			WeaponsAllOff();
			CampFireAni.CrossFade("TVHighlight");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void AddLogButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			TVGameScreen = true;
			AddLogsAni.enabled = false;
			AddLogsAni.enabled = true;
			SelectionNo = 6;
			WeaponsAllOff();
			AddLogsAni.CrossFade("TVHighlight");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void MirrorButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			TVGameScreen = true;
			MirrorAni.enabled = false;
			MirrorAni.enabled = true;
			SelectionNo = 7;
			WeaponsAllOff();
			MirrorAni.CrossFade("TVHighlight");
			}		
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void ProxMinesButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			ProxMinesAni.enabled = false;
			
			TVGameScreen = true;
			ProxMinesAni.enabled = true;
			SelectionNo = 8;
			WeaponsAllOff();
			ProxMinesAni.CrossFade("TVHighlight");
			}		
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void MediKitsButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Recomputes the second range. SecondMinNo is 7 with the mirror shown, 8 with it
			// hidden, and 9 with mirror and mines both hidden; SecondMaxNo is 10 only when the gas
			// can is shown.
			SecondMinNo = 7;
			SecondMaxNo = 9;
			if (AIHumanCharacterController.ItemMirrorObj.activeSelf == false)
				{
				SecondMinNo++;
				}
			if (AIHumanCharacterController.ItemMirrorObj.activeSelf == false && AIHumanCharacterController.ItemMinesObj.activeSelf == false)
				{
				SecondMinNo++;
				}
			if (AIHumanCharacterController.ItemGasCanObj.activeSelf)
				{
				SecondMaxNo = 10;
				}
				
			MediKitsAni.enabled = false;
			
			TVGameScreen = true;
			MediKitsAni.enabled = true;
			SelectionNo = 9;
			WeaponsAllOff();
			MediKitsAni.CrossFade("TVHighlight");
			}		
		
//************************************************************************************************************************
//************************************************************************************************************************			
		public void GasCansButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			GasCansAni.enabled = false;
			
			TVGameScreen = true;
			GasCansAni.enabled = true;
			SelectionNo = 10;
			WeaponsAllOff();
			GasCansAni.CrossFade("TVHighlight");
			}		
			
//************************************************************************************************************************
//************************************************************************************************************************		
		public void WeaponsAllOff()
			{
			// Resets every item-bar clip, both pistol variants included. It has no TV guard, and
			// callers apply their highlight afterwards.
			PistolCompoundAni.CrossFade("TVNormal");
			PistolCrossbowAni.CrossFade("TVNormal");
			CrossBowAni.CrossFade("TVNormal");
			CompoundBowAni.CrossFade("TVNormal");
			WhistleAni.CrossFade("TVNormal");
			StrapsAni.CrossFade("TVNormal");
			NightGooglesAni.CrossFade("TVNormal");
			CampFireAni.CrossFade("TVNormal");
			AddLogsAni.CrossFade("TVNormal");
			MirrorAni.CrossFade("TVNormal");
			ProxMinesAni.CrossFade("TVNormal");
			MediKitsAni.CrossFade("TVNormal");
			GasCansAni.CrossFade("TVNormal");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************		
		public void AllScreensReset()
			{
			// Clears every screen flag, so Update runs no block until an Activate method raises
			// one again.
			TVPauseScreen = false;
			TVGameScreen = false;
			TVGoldenBoneScreen = false;
			TVDieScreen = false;
			TVDieNoOfferScreen = false;
			}
		
//************************************************************************************************************************
//************************************************************************************************************************			
		public void GoldenBoneYesButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Opens the golden-bone screen with Yes highlighted as slot 0.
			TVGoldenBoneScreen = true;
			CanPress = false;
			SelectionNo = 0;
			BoneYesButtonAni.CrossFade("TVHighlight");
			BoneNoButtonAni.CrossFade("TVNormal");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		void GoldenBoneNoButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Only moves the highlight to No; Update calls this only while TVGoldenBoneScreen is
			// already true.
			SelectionNo = 1;
			BoneNoButtonAni.CrossFade("TVHighlight");
			BoneYesButtonAni.CrossFade("TVNormal");
			}

//************************************************************************************************************************
//************************************************************************************************************************				
		public void DieYesButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Opens the die screen with Yes highlighted as slot 0.
			TVDieScreen = true;
			CanPress = false;
			SelectionNo = 0;
			DieYesButtonAni.CrossFade("TVHighlight");
			DieNoButtonAni.CrossFade("TVNormal");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		void DieNoButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Only moves the highlight to No; Update calls this only while TVDieScreen is already
			// true.
			SelectionNo = 1;
			DieNoButtonAni.CrossFade("TVHighlight");
			DieYesButtonAni.CrossFade("TVNormal");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void DieNoOfferButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Raises the die-without-offer screen; its single button needs no SelectionNo.
			CanPress = false;
			TVDieNoOfferScreen = true;
			DieNoOfferButtonAni.CrossFade("TVHighlight");
			}
						
//************************************************************************************************************************
//************************************************************************************************************************					
		public void PauseResumeButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Opening the pause menu lowers the game-screen flag and restarts the cooldown. With
			// the value 13 from Awake, the menu's first twelve UpdateControlStates calls read no
			// input.
			CanPress = false;
			ReTime();
			TVPauseScreen = true;
			TVGameScreen = false;	
			SelectionNo = 0;
			PauseAllOff();
			PauseResumeButtonAni.CrossFade("TVHighlight");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void PauseHomeButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			CanPress = false;
			ReTime();
			TVPauseScreen = true;
			TVGameScreen = false;		
			SelectionNo = 1;
			PauseAllOff();
			PauseHomeButtonAni.CrossFade("TVHighlight");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void PauseOptionsButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			CanPress = false;
			ReTime();
			TVPauseScreen = true;
			TVGameScreen = false;		
			SelectionNo = 2;
			PauseAllOff();		
			PauseOptionsButtonAni.CrossFade("TVHighlight");
			}		
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void PauseQuestButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
			
			// Unlike Resume, Home and Options, this leaves CanPress and the cooldown untouched;
			// Update calls ReTime before moving here.
			TVPauseScreen = true;
			TVGameScreen = false;
			SelectionNo = 3;
			PauseAllOff();
			PauseQuestButtonAni.CrossFade("TVHighlight");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************			
		public void PauseTrackerButtonActivate()
			{
			if (!MainLoop.TVVersion)
				{
				return;
				}
				
			TVPauseScreen = true;
			TVGameScreen = false;
			SelectionNo = 4;
			PauseAllOff();
			PauseTrackerButtonAni.CrossFade("TVHighlight");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************		
		public void PauseAllOff()
			{
			// Resets all five pause clips; each pause Activate method calls this before fading its
			// own button to TVHighlight.
			PauseHomeButtonAni.CrossFade("TVNormal");
			PauseResumeButtonAni.CrossFade("TVNormal");
			PauseOptionsButtonAni.CrossFade("TVNormal");
			PauseQuestButtonAni.CrossFade("TVNormal");
			PauseTrackerButtonAni.CrossFade("TVNormal");
			}
			
//************************************************************************************************************************
//************************************************************************************************************************	
	}
