/*
 * Turns remote or gamepad input into navigation across six menu screens: the main menu, the
 * options hub, controls options, graphics/music options, upgrades and the shop. Each frame, Update
 * runs the block for whichever screen flag is set. That block calls UpdateControlStates to turn
 * Rewired and key input into one-frame button flags, then compares SelectionNo to decide what to
 * highlight or trigger. Each *Activate method sets SelectionNo, crossfades button animations
 * between the "TVHighlight" and "TVNormal" clips, and usually plays a swipe sound. ReTime then
 * blocks input for ResponseTimeCountMax frames, and this is what paces navigation. The actual
 * actions, such as playing, buying, opening panels and changing settings, go to MenuMainLoop,
 * MainMenuController and the UI components.
 */
using UnityEngine;
using UnityEngine.UI;
using Rewired;

public class TVControls : MonoBehaviour {

	/// <summary>
	/// Each screen flag gates one block of Update. The entry methods clear the other flags, either
	/// through AllTVScreensOff or by resetting the neighbouring flags themselves.
	/// </summary>
	public bool TVMenuScreen;
	public bool TVUpgradeScreen;
	public bool TVAllOptionScreen;
	public bool TVOptionControlsScreen;
	public bool TVOptionGfxScreen;
	public bool TVShopsScreen;

	/// <summary>
	/// UpdateControlStates clears all eight flags on every call and sets at most one, so a flag is
	/// true for a single frame and two flags are never true together.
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
	/// player is fetched in Awake from playerId. LeftJoystick keeps the last clamped stick axes
	/// that UpdateControlStates read.
	/// </summary>
	[Header ("Rewired")]
	public Rewired.Player player;
	public int playerId;
	public Vector3 LeftJoystick;
	public Vector3 RightJoystick;

	/// <summary>
	/// SelectionNo codes by screen. Main menu: 0 to 4, plus 32 and 40. Upgrades and shop: items
	/// below 100, side buttons 200 to 202, yes/no 300/301. Options hub: 400 to 403. Controls: 500
	/// to 506. Graphics: 600 to 607.
	/// </summary>
	public int SelectionNo;
	/// <summary>
	/// ResponseTimeCount drops by one on each UpdateControlStates call and no input is read while
	/// it is above zero. ReTime reloads it from ResponseTimeCountMax.
	/// </summary>
	public int ResponseTimeCount;
	public int ResponseTimeCountMax;
	public float ScrollAmount;

	[Header ("Menu Screen")]
	public bool MenuAButtonUp;
	public Animation MenuPlayButtonAni;
	public Animation MenuQuitButtonAni;
	public Animation MenuUpgradesButtonAni;
	public Animation MenuMoreButtonAni;
	public Animation MenuTryMenButtonAni;
	public Dropdown MenuLangaugeDropdown;

	[Header ("Upgrades Screen")]
	public bool HaveSetupUpgrades;
	/// <summary>
	/// While UpgradesConfirmOn is true, Up and Down are ignored on the upgrades screen; only
	/// Left/Right between yes and no, A and B still act.
	/// </summary>
	public bool UpgradesConfirmOn;
	public int UpgradeItemNo;
	public int UpgradeStartItemNo;
	public int UpgradeEndItemNo;
	/// <summary>
	/// Slots may be null. Navigation skips null slots, and UpgradeStartItemNo and UpgradeEndItemNo
	/// hold the first and last filled indices found by UpgradesItemButtonActivate.
	/// </summary>
	public Animation[] UpgradesItemButtonAni = new Animation[72];
	public Animation UpgradesBackButtonAni;
	public Animation UpgradesShopButtonAni;
	public Animation UpgradesWatchAdButtonAni;
	public Animation UpgradesYesButtonAni;
	public Animation UpgradesNoButtonAni;

	public Transform UpgradesContentTransform;
	public Transform UpgradesEndContentTransform;
	/// <summary>
	/// Distance the upgrades scroll target moves per item step. Update then eases the content
	/// toward that target.
	/// </summary>
	public float UpgradePanelMoveAmount = 72f;

	[Header ("Shop Screen")]
	public bool HaveSetupShop;
	/// <summary>
	/// Per-step distance the shop scroll target moves on Left/Right.
	/// </summary>
	public float SungaScrollAmount;
	public bool ShopConfirmOn;
	public int ShopItemNo;
	/// <summary>
	/// The shop methods index all seven entries, mostly without null checks, so every entry must be
	/// assigned.
	/// </summary>
	public Animation[] ShopItemButtonAni = new Animation[7];
	public Animation ShopBackButtonAni;
	public Animation ShopRestoreButtonAni;
	public Animation ShopYesButtonAni;
	public Animation ShopNoButtonAni;
	public Transform ShopContentTransform;
	public Transform ShopEndContentTransform;

	/// <summary>
	/// OptionAButtonUp is cleared when any options screen is entered. It is set on the first frame
	/// in which A is not newly pressed, and every A action on the three options screens requires
	/// it.
	/// </summary>
	[Header ("Options Screen")]
	public bool OptionAButtonUp;

	[Header ("All Options")]
	public Animation AllOptionsMoreGamesButtonAni;
	public Animation AllOptionsControlsButtonAni;
	public Animation AllOptionsGfxMusicButtonAni;
	public Animation AllOptionsBackButtonAni;
	public GameObject ControlsMoreGamesButtonObj;

	[Header ("Controls Options")]
	public Animation ControlsEasyControlsButtonAni;
	public Animation ControlsExpertControlsButtonAni;
	public Animation ControlsSensitivityButtonAni;
	public Slider ControlsSensitivitySlider;
	public Animation ControlsInvertButtonAni;
	public Toggle ControlsInvertYToggle;
	public GameObject ControlsDesktopKeysButtonObj;
	public Animation ControlsDesktopKeysButtonAni;
	public Toggle ControlsDesktopKeysToggle;
	public GameObject ControlsPlayTutorialButtonObj;
	public Animation ControlsPlayTutorialButtonAni;
	public Animation ControlsBackButtonAni;

	[Header ("GfxMusic Options")]
	public Animation GfxMusicButtonAni;
	public Toggle GfxMusicToggle;
	public Animation GfxMusicSliderButtonAni;
	public Slider GfxMusicSlider;
	public Animation GfxLowestButtonAni;
	public Toggle GfxLowestToggle;
	public Animation GfxAnisotropicButtonAni;
	public Toggle GfxAnisotropicToggle;
	public Animation GfxAntiAliasButtonAni;
	public Toggle GfxAntiAliasToggle;
	public Animation GfxRealtimeButtonAni;
	public Toggle GfxRealtimeToggle;
	public Animation GfxDetailSliderButtonAni;
	public Slider GfxDetailSlider;
	public Animation GfxBackButtonAni;


	/// <summary>
	/// MainLoop is reassigned in Start from MenuMainLoop.MainLoop.
	/// </summary>
	[Header ("Outside Scripts")]
	public MainLoop MainLoop;
	public MenuMainLoop MenuMainLoop;
	public MainMenuController MainMenuController;
	public AudioOneShot AudioOneShot;
	public ChooseControlSystem ChooseControlSystem;
	public TryMe TryMe;


	// Use this for initialization
	void Awake () {
		// Get the Rewired Player object for this player.
		if(ReInput.isReady) player = ReInput.players.GetPlayer(playerId);

		// player is only fetched when ReInput is ready; otherwise it keeps its earlier value, and
		// the GetButton calls later rely on it. Either platform gets a lockout of 13 frames after
		// each ReTime.
		if (MenuMainLoop.AmazonTVVersion) {
			ResponseTimeCountMax = 13;
		} else {
			ResponseTimeCountMax = 13;
		}
	}

	/// <summary>
	/// Selects Play on the main menu when the scene starts. MainLoop must be copied here because
	/// Update reads its version flags from the first frame on.
	/// </summary>
	void Start () {
		MenuPlayButtonAni.enabled = false;
		TVMenuScreen = true;
		SelectionNo = 0;
		MenuPlayButtonAni.enabled = true;
		MenuPlayButtonActivate ();
		MainLoop = MenuMainLoop.MainLoop;
	}

	/// <summary>
	/// While the language entry (3) is selected, Show is called every frame, which reopens the
	/// dropdown after Update hides it to change the value.
	/// </summary>
	void LateUpdate () {
		if (TVMenuScreen) {
			if (SelectionNo == 3) {
				MenuLangaugeDropdown.Show ();
			}
		}
	}

	/// <summary>
	/// Produces at most one button flag per call, in a fixed priority order, and returns as soon as
	/// one is set. The counter is decremented first, so input is read once it reaches zero. For
	/// example, with a count of 1, this call lowers it to 0 and polls at once.
	/// </summary>
	void UpdateControlStates () {
		A_Button_Pressed = false;
		B_Button_Pressed = false;
		X_Button_Pressed = false;
		Y_Button_Pressed = false;
		Left_Button_Pressed = false;
		Right_Button_Pressed = false;
		Up_Button_Pressed = false;
		Down_Button_Pressed = false;

		if (ResponseTimeCount > 0) {
			ResponseTimeCount--;
		}
		if (ResponseTimeCount == 0) {
			// On the Win10 build, Escape or Rewired B maps to B and returns early. When neither is
			// pressed, the shared Rewired checks below still run.
			if (MainLoop.Win10Version) {
				if (Input.GetKeyDown (KeyCode.Escape)) {
					B_Button_Pressed=true;
				return;
				}
				if (player.GetButtonDown ("B")) {
					B_Button_Pressed = true;
				return;
				}
			}

			// On the Amazon TV build, JoystickButton0 maps to A, Escape to B, and the arrow keys
			// to the four directions. GetKeyDown fires only on the frame a key goes down, so a
			// held key moves once.
			if (MainLoop.AmazonTVVersion) {
				if (Input.GetKeyDown (KeyCode.JoystickButton0)) {
					A_Button_Pressed = true;
					return;
				}
				if (Input.GetKeyDown (KeyCode.Escape)) {
					B_Button_Pressed = true;
					return;
				}
				if (Input.GetKeyDown (KeyCode.LeftArrow)) {
					Left_Button_Pressed = true;
					return;
				}
				if (Input.GetKeyDown (KeyCode.RightArrow)) {
					Right_Button_Pressed = true;
					return;
				}
				if (Input.GetKeyDown (KeyCode.UpArrow)) {
					Up_Button_Pressed = true;
					return;
				}
				if (Input.GetKeyDown (KeyCode.DownArrow)) {
					Down_Button_Pressed = true;
					return;
				}
			}

			// Rewired buttons are checked in the order A, B, X, Y, and the first pressed one wins
			// the frame.
			if (player.GetButtonDown ("A")) {
				A_Button_Pressed = true;
				return;
			}
			if (player.GetButtonDown ("B")) {
				B_Button_Pressed = true;
				return;
			}
			if (player.GetButtonDown ("X")) {
				X_Button_Pressed = true;
				return;
			}
			if (player.GetButtonDown ("Y")) {
				Y_Button_Pressed = true;
				return;
			}

			// The stick is turned into directions, horizontal first. Horizontal needs more than
			// 0.7 in either direction and vertical more than 0.5. For example, x 0.6 and y −0.8
			// gives Down, and x −0.9 gives Left whatever y is. A held stick keeps producing the
			// flag each frame that the counter is zero.
			LeftJoystick.x = Mathf.Clamp( player.GetAxis ("Horizontal"),-1,1);
			LeftJoystick.y = Mathf.Clamp( player.GetAxis ("Vertical"),-1,1);
			if (LeftJoystick.x != 0) {
				if (LeftJoystick.x < -0.7f) {
					Left_Button_Pressed = true;
					return;
				} else if (LeftJoystick.x > 0.7f) {
					Right_Button_Pressed = true;
					return;
				}
			}

			if (LeftJoystick.y != 0) {
				if (LeftJoystick.y > 0.5f) {
					Up_Button_Pressed = true;
					return;
				} else if (LeftJoystick.y < -0.5f) {
					Down_Button_Pressed = true;
					return;
				}
			}
		}
	}

	/// <summary>
	/// Called before a move or action, so the next ResponseTimeCountMax polls return no input. When
	/// a transition in one block switches the screen, a later block reached in the same frame also
	/// reads nothing.
	/// </summary>
	void ReTime () {
		ResponseTimeCount = ResponseTimeCountMax;
	}

	void Update () {
		if (TVMenuScreen) {
			UpdateControlStates ();

			// On the Win10 and FB builds, the menu only handles B, which quits; all stick
			// navigation is skipped.
			if (MainLoop.Win10Version || MainLoop.FBVersion) {
				if (B_Button_Pressed) {
					MenuMainLoop.DesktopQuitClicked ();
				}
				return;
			} else {
				// Up moves from Play (0) to Upgrades (1), from Options (2) to Play, and from Quit
				// (4) to Options. On the language entry (3) it steps the dropdown value back
				// instead.
				if (Up_Button_Pressed) {
					if (SelectionNo == 0) {
						ReTime ();
						MenuUpgradesButtonActivate ();
						return;
					} else if (SelectionNo == 2) {
						ReTime ();
						MenuPlayButtonActivate ();
						return;
					} else if (SelectionNo == 4) {
						ReTime ();
						MenuOptionsButtonActivate ();
						return;
					} else if (SelectionNo == 3) {
						ReTime ();
						// The dropdown value is kept within 0 to 9. At 0, Up does nothing and
						// falls through to the checks below. Hide before the change lets
						// LateUpdate reopen the list with the new value.
						if(MenuLangaugeDropdown.value>0){
							MenuLangaugeDropdown.Hide ();
							MenuLangaugeDropdown.value--;
							AudioOneShot.PlaySwipeSound ();
							return;
						}
					} 
				} 

				// Down steps the language value up to 9, and moves Quit to Language, Options to
				// Quit, Play to Options and Upgrades to Play.
				if (Down_Button_Pressed) {
					if (SelectionNo == 3 && MenuLangaugeDropdown.value<9) {
						ReTime ();
						MenuLangaugeDropdown.Hide ();
						MenuLangaugeDropdown.value++;
						AudioOneShot.PlaySwipeSound ();
						return;
					} else if (SelectionNo == 4) {
						ReTime ();
						MenuLanguageButtonActivate ();
						return;
					} else if (SelectionNo == 2) {
						ReTime ();
						MenuUQuitButtonActivate ();
						return;
					} else if (SelectionNo == 0) {
						ReTime ();
						MenuOptionsButtonActivate ();
						return;
					} else if (SelectionNo == 1) {
						ReTime ();
						MenuPlayButtonActivate ();
						return;
					}
				} 

				if (Right_Button_Pressed) {
					if (SelectionNo == 1) {
						ReTime ();
						MenuPlayButtonActivate ();
						return;
					}
				}

				// Left from any selection jumps to Upgrades, the button on the left column. Right
				// only leaves Upgrades, back to Play.
				if (Left_Button_Pressed) {
					ReTime ();
					MenuUpgradesButtonActivate ();
					return;
				}

				// GetButton reads the held state, so MenuAButtonUp only turns true after A is
				// fully released.
				if (!player.GetButton ("A")) {
					MenuAButtonUp = true;
				}
				// A quits on 4 and plays on 0 once A has been released. It opens upgrades on 1,
				// calls TryMe on 32, and opens the options hub on 2.
				if (A_Button_Pressed) {
					if (SelectionNo == 4) {
						ReTime ();
						AudioOneShot.PlayBoomSound ();
						MenuMainLoop.DesktopQuitClicked ();
						return;
					} else if (SelectionNo == 0 && MenuAButtonUp) {
						ReTime ();
						AudioOneShot.PlayBoomSound ();
						MenuMainLoop.PlayClicked ();
						return;
					} else if (SelectionNo == 1) {
						ReTime ();
						AudioOneShot.PlayBoomSound ();
						MenuMainLoop.ShopInit ();
						MainMenuController.openUpgrades ();
						// The first entry scans the slot array for its bounds; later entries reuse
						// the stored item index.
						if (!HaveSetupUpgrades) {
							UpgradesItemButtonActivate ();
						} else {
							UpgradesItemAgainButtonActivate ();
						}
						return;
					} else if (SelectionNo == 32) {
						ReTime ();
						TryMe.TryMeClicked();
					}
					if (SelectionNo == 2) {
						ReTime ();
						AudioOneShot.PlayBoomSound ();
						MenuMainLoop.OptionsClicked ();
						OptionsAllButtonActivate ();
						MainMenuController.openOptions ();

						return;
					}
				}

				if (B_Button_Pressed) {
					MenuMainLoop.DesktopQuitClicked ();
				}
			}
		}

		// The options hub is a vertical list: More Games 400, Controls 401, Graphics/Music 402,
		// Back 403. Up to 400 only happens when the More Games object is active.
		if (TVAllOptionScreen) {
			UpdateControlStates ();
			if (Up_Button_Pressed) {
				if (SelectionNo == 401) {
					ReTime ();
					if (ControlsMoreGamesButtonObj.activeSelf) {
						AllOptionsMoreGamesButtonActivate ();
					} 
					return;
				} else if (SelectionNo == 402) {
					ReTime ();
					AllOptionsControlsButtonActivate ();
					return;
				} else if (SelectionNo == 403) {
					ReTime ();
					AllOptionsGfxMusicButtonActivate ();
					return;
				} 
			} 

			if (Down_Button_Pressed) {
				if (SelectionNo == 400) {
					ReTime ();
					AllOptionsControlsButtonActivate ();
					return;
				} else if (SelectionNo == 401) {
					ReTime ();
					AllOptionsGfxMusicButtonActivate ();
					return;
				} else if (SelectionNo == 402) {
					ReTime ();
					AllOptionsBackButtonActivate ();
					return;
				} 
			} 

			// GetButtonDown is only true on the press frame, so any other frame sets the flag.
			if (!player.GetButtonDown ("A")) {
				OptionAButtonUp = true;
			}
			if (A_Button_Pressed) {
				if (SelectionNo == 400 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MenuMainLoop.GamesListClicked ();
					return;
				} else if (SelectionNo == 401 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MainMenuController.openOptions_Controls ();
					OptionsControlsButtonActivate ();
					return;
				} else if (SelectionNo == 402 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MainMenuController.openOptions_Gfx ();
					OptionsGfxMusicButtonActivate ();
					return;
				} else if (SelectionNo == 403 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MainMenuController.back_options ();
					MenuPlayButtonActivate ();
					return;
				}
			}

			// B on the hub returns to the main menu, the same as selecting Back (403).
			if (B_Button_Pressed) {
				ReTime ();
				AudioOneShot.PlayBoomSound ();
				MainMenuController.back_options ();
				MenuPlayButtonActivate ();
				return;
			}
		}

		// Controls screen order from top: Sensitivity 500, Invert 501, Desktop Keys 502, Tutorial
		// 503, Back 504. Codes 505 and 506 belong to the Easy/Expert buttons.
		if (TVOptionControlsScreen) {
			UpdateControlStates ();
			if (Up_Button_Pressed) {
				if (SelectionNo == 501) {
					ReTime ();
					ControlsSensitivityButtonActivate ();
					return;
				} else if (SelectionNo == 502) {
					ReTime ();
					ControlsInvertButtonActivate ();
					return;
				} else if (SelectionNo == 503) {
					ReTime ();
					// When the Desktop Keys object is inactive, Up and Down skip over 502 in both
					// directions.
					if (ControlsDesktopKeysButtonObj.activeSelf) {
						ControlsDesktopKeysButtonActivate ();
					} else {
						ControlsInvertButtonActivate ();
					}
					return;
				} else if (SelectionNo == 504) {
					ReTime ();
					ControlsPlayTutorialButtonActivate ();
					return;
				} else if (SelectionNo == 506) {
					ReTime ();
					ControlsEasyButtonActivate ();
					return;
				} 
			} 

			if (Down_Button_Pressed) {
				if (SelectionNo == 500) {
					ReTime ();
					ControlsInvertButtonActivate ();
					return;
				} else if (SelectionNo == 501) {
					ReTime ();
					if (ControlsDesktopKeysButtonObj.activeSelf) {
						ControlsDesktopKeysButtonActivate ();
					} else {
						ControlsPlayTutorialButtonActivate ();
					}
					return;
				} else if (SelectionNo == 502) {
					ReTime ();
					ControlsPlayTutorialButtonActivate ();
					return;
				} else if (SelectionNo == 503) {
					ReTime ();
					ControlsBackButtonButtonActivate ();
					return;
				} else if (SelectionNo == 505) {
					ReTime ();
					ControlsExpertButtonActivate ();
					return;
				} 
			} 

			// Left/Right only change the sensitivity slider while it is selected. These calls
			// don't ReTime, so a held stick adjusts it every frame.
			if (SelectionNo == 500) {
				if (Right_Button_Pressed) {
					SensitivityRight ();
					return;
				} else if (Left_Button_Pressed) {
					SensitivityLeft ();
					return;
				} 
			} 

			if (!player.GetButtonDown ("A")) {
				OptionAButtonUp = true;
			}
			if (A_Button_Pressed) {
				if (SelectionNo == 501 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					// Each A press flips the toggle. Setting isOn to a new value raises the
					// Toggle's onValueChanged listeners, as a click would.
					if (ControlsInvertYToggle.isOn) {
						ControlsInvertYToggle.isOn = false;
					} else {
						ControlsInvertYToggle.isOn = true;
					}
					return;
				} else if (SelectionNo == 502 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					if (ControlsDesktopKeysToggle.isOn) {
						ControlsDesktopKeysToggle.isOn = false;
					} else {
						ControlsDesktopKeysToggle.isOn = true;
					}
					return;
				}  else if (SelectionNo == 503 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MenuMainLoop.TutorialPlayClicked ();
					return;
				}  else if (SelectionNo == 504 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MainMenuController.back_options_panels ();
					OptionsAllButtonActivate ();
					return;
				}
			}

			if (B_Button_Pressed) {
				ReTime ();
				AudioOneShot.PlayBoomSound ();
				MainMenuController.back_options_panels ();
				OptionsAllButtonActivate ();
				return;
			}
		}

		// Graphics screen order from top: Music 600, Music slider 601, Lowest 602, Anisotropic
		// 603, Anti-alias 604, Realtime 605, Detail slider 606, Back 607.
		if (TVOptionGfxScreen) {
			UpdateControlStates ();
			if (Up_Button_Pressed) {
				if (SelectionNo == 601) {
					ReTime ();
					GfxMusicButtonActivate ();
					return;
				} else if (SelectionNo == 602) {
					ReTime ();
					GfxMusicSliderButtonActivate ();
					return;
				} else if (SelectionNo == 603) {
					ReTime ();
					GfxLowestButtonActivate ();
					return;
				}  else if (SelectionNo == 604) {
					ReTime ();
					GfxAnisotropicButtonActivate ();
					return;
				} else if (SelectionNo == 605) {
					ReTime ();
					GfxAntiAliasButtonActivate ();
					return;
				} else if (SelectionNo == 606) {
					ReTime ();
					GfxRealtimeButtonActivate ();
					return;
				} else if (SelectionNo == 607) {
					ReTime ();
					// When the Lowest toggle is on, navigation jumps directly between Lowest (602)
					// and Back (607), bypassing 603 to 606.
					if (!GfxLowestToggle.isOn) {
						GfxDetailButtonActivate ();
					} else {
						GfxLowestButtonActivate ();
					}
					return;
				} 
			} 

			if (Down_Button_Pressed) {
				if (SelectionNo == 600) {
					ReTime ();
					GfxMusicSliderButtonActivate ();
					return;
				} else if (SelectionNo == 601) {
					ReTime ();
					GfxLowestButtonActivate ();
					return;
				} else if (SelectionNo == 602) {
					ReTime ();
					if (!GfxLowestToggle.isOn) {
						GfxAnisotropicButtonActivate ();
					} else {
						GfxBackButtonActivate ();
					}
					return;
				} else if (SelectionNo == 603) {
					ReTime ();
					GfxAntiAliasButtonActivate ();
					return;
				} else if (SelectionNo == 604) {
					ReTime ();
					GfxRealtimeButtonActivate ();
					return;
				}  else if (SelectionNo == 605) {
					ReTime ();
					GfxDetailButtonActivate ();
					return;
				}  else if (SelectionNo == 606) {
					ReTime ();
					GfxBackButtonActivate ();
					return;
				} 
			} 

			// The music slider (601) and the detail slider (606) take Left/Right every polled
			// frame, without ReTime.
			if (SelectionNo == 601) {
				if (Right_Button_Pressed) {
					MusicRight ();
					return;
				} else if (Left_Button_Pressed) {
					MusicLeft ();
					return;
				} 
			} 

			if (SelectionNo == 606) {
				if (Right_Button_Pressed) {
					DetailRight ();
					return;
				} else if (Left_Button_Pressed) {
					DetailLeft ();
					return;
				} 
			} 

			if (!player.GetButtonDown ("A")) {
				OptionAButtonUp = true;
			}
			// A flips the toggle for 600, 602, 603, 604 and 605, and 607 returns to the options
			// hub. Nothing here handles A on the two slider codes.
			if (A_Button_Pressed) {
				if (SelectionNo == 600 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					if (GfxMusicToggle.isOn) {
						GfxMusicToggle.isOn = false;
					} else {
						GfxMusicToggle.isOn = true;
					}
					return;
				} else if (SelectionNo == 602 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					if (GfxLowestToggle.isOn) {
						GfxLowestToggle.isOn = false;
					} else {
						GfxLowestToggle.isOn = true;
					}
					return;
				} else if (SelectionNo == 603 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					if (GfxAnisotropicToggle.isOn) {
						GfxAnisotropicToggle.isOn = false;
					} else {
						GfxAnisotropicToggle.isOn = true;
					}
					return;
				}  else if (SelectionNo == 604 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					if (GfxAntiAliasToggle.isOn) {
						GfxAntiAliasToggle.isOn = false;
					} else {
						GfxAntiAliasToggle.isOn = true;
					}
					return;
				}  else if (SelectionNo == 605 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					if (GfxRealtimeToggle.isOn) {
						GfxRealtimeToggle.isOn = false;
					} else {
						GfxRealtimeToggle.isOn = true;
					}
					return;
				}  else if (SelectionNo == 607 && OptionAButtonUp) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MainMenuController.back_options_panels ();
					OptionsAllButtonActivate ();
					return;
				}
			}

			if (B_Button_Pressed) {
				ReTime ();
				AudioOneShot.PlayBoomSound ();
				MainMenuController.back_options_panels ();
				OptionsAllButtonActivate ();
				return;
			}
		}

		// Upgrades screen. Items use codes below 100, with the exact item kept in UpgradeItemNo.
		// Watch Ad is 200, Back 201, Shop 202, and the confirm Yes/No buttons are 300/301.
		if (TVUpgradeScreen) {
			UpdateControlStates ();
			// On the Win10 and FB builds, only B is handled here, and on Win10PC nothing is.
			if (MainLoop.Win10Version || MainLoop.FBVersion) {
				if (B_Button_Pressed) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MenuMainLoop.ClickedBackButton ();
					MenuPlayButtonActivate ();
					MainMenuController.back_options ();
					return;
				}
				return;
			} else {
				if (MainLoop.Win10PCVersion) {
					return;
				} else {

					// From an item, Up goes to Watch Ad when both offer objects are active,
					// otherwise to Back. Shop (202) is reached from Back only when
					// AllUnlockedVersion is false.
					if (Up_Button_Pressed && !UpgradesConfirmOn) {
						if (SelectionNo == 200) {
							ReTime ();
							UpgradesBackButtonActivate ();
							return;
						} else if (SelectionNo == 201) {
							if (!MenuMainLoop.AllUnlockedVersion) {
								ReTime ();
								UpgradesShopButtonActivate ();
								return;
							}
						} else if (SelectionNo < 100) {
							if (MenuMainLoop.UpgradesOfferObj.activeSelf && MenuMainLoop.UpgradesOfferButton.activeSelf) {
								ReTime ();
								UpgradesWatchAdButtonActivate ();
								return;
							} else {
								ReTime ();
								UpgradesBackButtonActivate ();
								return;
							}
						}
					} 

					// Down walks back toward the items: Back goes to Watch Ad or the items, Watch
					// Ad goes to the items, and Shop goes to Back.
					if (Down_Button_Pressed && !UpgradesConfirmOn) {
						if (SelectionNo == 201) {
							if (MenuMainLoop.UpgradesOfferObj.activeSelf && MenuMainLoop.UpgradesOfferButton.activeSelf) {
								ReTime ();
								UpgradesWatchAdButtonActivate ();
								return;
							} else {
								ReTime ();
								UpgradesItemAgainButtonActivate ();
								return;
							}
						}else if (SelectionNo == 200) {
							ReTime ();
							UpgradesItemAgainButtonActivate ();
							return;
						} else if (SelectionNo == 202) {
							ReTime ();
							UpgradesBackButtonActivate ();
							return;
						}
					}

					// On items, Right scrolls to the next filled slot. The code checks below then
					// only matter on the side and confirm buttons: Back to the items, and Yes
					// (300) to No (301).
					if (Right_Button_Pressed) {
						if (SelectionNo < 100) {
							MoveContentPane (UpgradePanelMoveAmount);
						}
						if (SelectionNo == 201) {
							ReTime ();
							UpgradesItemAgainButtonActivate ();
							return;
						} else if (SelectionNo == 300) {
							ReTime ();
							UpgradesNoButtonActivate ();
							return;
						}
					}

					if (Left_Button_Pressed) {
						if (SelectionNo < 100) {
							MoveLeftContentPane (UpgradePanelMoveAmount);
						}
						if (SelectionNo == 200) {
							ReTime ();
							UpgradesBackButtonActivate ();
							return;
						} else if (SelectionNo == 301) {
							ReTime ();
							UpgradesYesButtonActivate ();
							return;
						}
					}
					// Each frame the content moves 25% of the remaining distance to the target. A
					// 72-unit step leaves 54 after one frame and 40.5 after two. The easing only
					// runs while the item is before UpgradeEndItemNo.
					if (SelectionNo < 100) {
						if (UpgradeItemNo < UpgradeEndItemNo) {
							UpgradesContentTransform.position = Vector3.Lerp (UpgradesContentTransform.position, UpgradesEndContentTransform.position, 0.25f);
						}
					}

					// On an item, A sends UpgradeItemNo to ShopBuyItemClicked. Yes and No forward
					// to the buy handlers and return focus to the item.
					if (A_Button_Pressed) {
						if (SelectionNo == 200) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.PlayUpgradeAd ();
							UpgradesBackButtonActivate ();
							return;
						} else if (SelectionNo == 201) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.ClickedBackButton ();
							MenuPlayButtonActivate ();
							MainMenuController.back_options ();
							return;
						} else if (SelectionNo == 202) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							// The shop is set up from scratch on first entry, and afterwards the
							// stored ShopItemNo is re-highlighted.
							MenuMainLoop.ClickedSungaShopButton ();
							MainMenuController.openSungaShop ();
							if (!HaveSetupShop) {
								ShopItemButtonActivate ();
							} else {
								ShopItemAgainButtonActivate ();
							}
							return;
						}  else if (SelectionNo == 300) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.ClickedBuyYesButton ();
							UpgradesItemAgainButtonActivate ();
							return;
						} else if (SelectionNo == 301) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.ClickedBuyNoButton ();
							UpgradesItemAgainButtonActivate ();
							return;
						} else if (SelectionNo < 100) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.ShopBuyItemClicked (UpgradeItemNo);
							return;
						}
					}
					if (B_Button_Pressed) {
						ReTime ();
						AudioOneShot.PlayBoomSound ();
						MenuMainLoop.ClickedBackButton ();
						MenuPlayButtonActivate ();
						MainMenuController.back_options ();
						return;
					}
				}
			}
		}

		// Shop screen. The seven items use codes below 100, with the exact item kept in
		// ShopItemNo. Back is 201, Restore 202 and Yes/No 300/301. On Win10 and FB builds, only B
		// is handled, and it returns to upgrades.
		if (TVShopsScreen) {
			UpdateControlStates ();
			if (MainLoop.Win10Version || MainLoop.FBVersion) {
				if (B_Button_Pressed) {
					ReTime ();
					AudioOneShot.PlayBoomSound ();
					MenuMainLoop.ClickedBackButton ();
					UpgradesItemAgainButtonActivate ();
				}
			} else {
				if (MainLoop.Win10PCVersion) {
				} else {
					if (Up_Button_Pressed && !ShopConfirmOn) {
						if (SelectionNo < 100) {
							ReTime ();
							ShopBackButtonActivate ();
							return;
						}
					} 

					if (Down_Button_Pressed && !ShopConfirmOn) {
						// The test for codes above 200 also covers 300 and 301, so the
						// ShopConfirmOn guard is what stops Down from leaving an open confirm.
						if (SelectionNo > 200) {
							ReTime ();
							if (!HaveSetupShop) {
								ShopItemButtonActivate ();
							} else {
								ShopItemAgainButtonActivate ();
							}
							return;
						}
					}

					// From Back, Right reaches Restore only while the restore object is active.
					if (Right_Button_Pressed) {
						if (SelectionNo < 100) {
							ReTime ();
							ShopMoveContentPane ();
						}
						if (SelectionNo == 201) {
							if (MenuMainLoop.ShopRestoreIAPButtonObj.activeSelf) {
								ReTime ();
								ShopRestoreButtonActivate ();
								return;
							}
						} else if (SelectionNo == 300) {
							ReTime ();
							ShopNoButtonActivate ();
							return;
						}
					}

					if (Left_Button_Pressed) {
						if (SelectionNo < 100) {
							ReTime ();
							ShopMoveLeftContentPane ();
						}
						if (SelectionNo == 202) {
							ReTime ();
							ShopBackButtonActivate ();
							return;
						} else if (SelectionNo == 301) {
							ReTime ();
							ShopYesButtonActivate ();
							return;
						}
					}
					// This is the same 25%-per-frame easing as upgrades, running while the item is
					// below 6, the last index.
					if (SelectionNo < 100) {
						if (ShopItemNo < 6) {
							ShopContentTransform.position = Vector3.Lerp (ShopContentTransform.position, ShopEndContentTransform.position, 0.25f);
						}
					}

					if (A_Button_Pressed) {
						if (SelectionNo == 201) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.ClickedBackButton ();
							MainMenuController.openUpgrades ();
							UpgradesItemAgainButtonActivate ();
							return;
						} else if (SelectionNo == 202) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.RestoreGoldenIAP ();
							return;
						} else if (SelectionNo == 300) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.ClickedBuyYesButton ();
							ShopItemAgainButtonActivate ();
							return;
						} else if (SelectionNo == 301) {
							ReTime ();
							AudioOneShot.PlayBoomSound ();
							MenuMainLoop.ClickedBuyNoButton ();
							ShopItemAgainButtonActivate ();
							return;
						} else if (SelectionNo < 100) {
							AudioOneShot.PlayBoomSound ();
							ShopYesButtonActivate ();
							if (ShopItemNo == 0) {
								MenuMainLoop.ShopHandFullItemClicked ();
							}
							if (ShopItemNo == 1) {
								MenuMainLoop.ShopSatchelItemClicked ();
							}
							if (ShopItemNo == 2) {
								MenuMainLoop.ShopBackPackItemClicked ();
							}
							if (ShopItemNo == 3) {
								MenuMainLoop.ShopChestItemClicked ();
							}
							if (ShopItemNo == 4) {
								MenuMainLoop.ShopCartItemClicked ();
							}
							if (ShopItemNo == 5) {
								MenuMainLoop.ShopWagonItemClicked ();
							}
							if (ShopItemNo == 6) {
								MenuMainLoop.ShopShedItemClicked ();
							}
						}
					}

					// B leaves the shop and reopens the upgrades panel at the stored item.
					if (B_Button_Pressed) {
						ReTime ();
						AudioOneShot.PlayBoomSound ();
						MenuMainLoop.ClickedBackButton ();
						MainMenuController.openUpgrades ();
						UpgradesItemAgainButtonActivate ();
					}
				}
			}
		}
	}

	/// <summary>
	/// Enters the graphics screen with the music slider (601) highlighted. OptionAButtonUp is
	/// cleared so the press that opened the screen is not acted on again.
	/// </summary>
	public void OptionsGfxMusicButtonActivate () {
		AllTVScreensOff ();
		TVOptionGfxScreen = true;

		SelectionNo = 601;
		OptionAButtonUp = false;
		GfxOptionsOff ();
		GfxMusicSliderButtonAni.CrossFade ("TVHighlight");
	}

	/// <summary>
	/// Resets all eight graphics buttons so the Activate methods below can highlight exactly one.
	/// </summary>
	public void GfxOptionsOff () {
		GfxMusicButtonAni.CrossFade ("TVNormal");
		GfxMusicSliderButtonAni.CrossFade ("TVNormal");
		GfxLowestButtonAni.CrossFade ("TVNormal");
		GfxAnisotropicButtonAni.CrossFade ("TVNormal");
		GfxAntiAliasButtonAni.CrossFade ("TVNormal");
		GfxRealtimeButtonAni.CrossFade ("TVNormal");
		GfxDetailSliderButtonAni.CrossFade ("TVNormal");
		GfxBackButtonAni.CrossFade ("TVNormal");
	}

	/// <summary>
	/// Each Gfx*Activate sets its code, plays the swipe sound, resets every button and highlights
	/// its own. Update picks among them by code.
	/// </summary>
	void GfxMusicButtonActivate () {
		SelectionNo = 600;
		AudioOneShot.PlaySwipeSound ();
		GfxOptionsOff ();
		GfxMusicButtonAni.CrossFade ("TVHighlight");
	}

	void GfxMusicSliderButtonActivate () {
		SelectionNo = 601;
		AudioOneShot.PlaySwipeSound ();
		GfxOptionsOff ();
		GfxMusicSliderButtonAni.CrossFade ("TVHighlight");
	}

	void GfxLowestButtonActivate () {
		SelectionNo = 602;
		AudioOneShot.PlaySwipeSound ();
		GfxOptionsOff ();
		GfxLowestButtonAni.CrossFade ("TVHighlight");
	}

	void GfxAnisotropicButtonActivate () {
		SelectionNo = 603;
		AudioOneShot.PlaySwipeSound ();
		GfxOptionsOff ();
		GfxAnisotropicButtonAni.CrossFade ("TVHighlight");
	}

	void GfxAntiAliasButtonActivate () {
		SelectionNo = 604;
		AudioOneShot.PlaySwipeSound ();
		GfxOptionsOff ();
		GfxAntiAliasButtonAni.CrossFade ("TVHighlight");
	}

	void GfxRealtimeButtonActivate () {
		SelectionNo = 605;
		AudioOneShot.PlaySwipeSound ();
		GfxOptionsOff ();
		GfxRealtimeButtonAni.CrossFade ("TVHighlight");
	}

	void GfxDetailButtonActivate () {
		SelectionNo = 606;
		AudioOneShot.PlaySwipeSound ();
		GfxOptionsOff ();
		GfxDetailSliderButtonAni.CrossFade ("TVHighlight");
	}

	void GfxBackButtonActivate () {
		SelectionNo = 607;
		AudioOneShot.PlaySwipeSound ();
		GfxOptionsOff ();
		GfxBackButtonAni.CrossFade ("TVHighlight");
	}

	/// <summary>
	/// Each call moves the slider by 0.0125, so a span of 1 takes 80 calls. Slider clamps the value
	/// to its own min and max.
	/// </summary>
	public void MusicLeft () {
		GfxMusicSlider.value -= 0.0125f;
	}
	public void MusicRight () {
		GfxMusicSlider.value += 0.0125f;
	}
	public void DetailLeft () {
		GfxDetailSlider.value -= 0.0125f;
	}
	public void DetailRight () {
		GfxDetailSlider.value += 0.0125f;
	}


	/// <summary>
	/// Enters the controls screen with Sensitivity (500) highlighted and OptionAButtonUp cleared.
	/// </summary>
	public void OptionsControlsButtonActivate () {
		AllTVScreensOff ();
		TVOptionControlsScreen = true;

		SelectionNo = 500;
		OptionAButtonUp = false;
		ControlsOptionsOff ();
		ControlsSensitivityButtonAni.CrossFade ("TVHighlight");
	}
		
	public void ControlsOptionsOff () {
		ControlsEasyControlsButtonAni.CrossFade ("TVNormal");
		ControlsExpertControlsButtonAni.CrossFade ("TVNormal");
		ControlsSensitivityButtonAni.CrossFade ("TVNormal");
		ControlsInvertButtonAni.CrossFade ("TVNormal");
		ControlsDesktopKeysButtonAni.CrossFade ("TVNormal");
		ControlsPlayTutorialButtonAni.CrossFade ("TVNormal");
		ControlsBackButtonAni.CrossFade ("TVNormal");
	}

	/// <summary>
	/// The step is 0.00125, ten times finer than the graphics sliders, so a span of 1 takes 800
	/// calls.
	/// </summary>
	public void SensitivityLeft () {
		ControlsSensitivitySlider.value -= 0.00125f;
	}
	public void SensitivityRight () {
		ControlsSensitivitySlider.value += 0.00125f;
	}

	/// <summary>
	/// The Easy button sets 505 and the Expert button 506. Update's Up at 506 calls this method,
	/// and Down at 505 calls the Expert one.
	/// </summary>
	void ControlsEasyButtonActivate () {
		SelectionNo = 505;
		AudioOneShot.PlaySwipeSound ();
		ControlsOptionsOff ();
		ControlsEasyControlsButtonAni.CrossFade ("TVHighlight");
	}

	void ControlsExpertButtonActivate () {
		SelectionNo = 506;
		AudioOneShot.PlaySwipeSound ();
		ControlsOptionsOff ();
		ControlsExpertControlsButtonAni.CrossFade ("TVHighlight");
	}

	void ControlsSensitivityButtonActivate () {
		SelectionNo = 500;
		AudioOneShot.PlaySwipeSound ();
		ControlsOptionsOff ();
		ControlsSensitivityButtonAni.CrossFade ("TVHighlight");
	}

	void ControlsInvertButtonActivate () {
		SelectionNo = 501;
		AudioOneShot.PlaySwipeSound ();
		ControlsOptionsOff ();
		ControlsInvertButtonAni.CrossFade ("TVHighlight");
	}

	void ControlsDesktopKeysButtonActivate () {
		SelectionNo = 502;
		AudioOneShot.PlaySwipeSound ();
		ControlsOptionsOff ();
		ControlsDesktopKeysButtonAni.CrossFade ("TVHighlight");
	}

	void ControlsPlayTutorialButtonActivate () {
		SelectionNo = 503;
		AudioOneShot.PlaySwipeSound ();
		ControlsOptionsOff ();
		ControlsPlayTutorialButtonAni.CrossFade ("TVHighlight");
	}

	void ControlsBackButtonButtonActivate () {
		SelectionNo = 504;
		AudioOneShot.PlaySwipeSound ();
		ControlsOptionsOff ();
		ControlsBackButtonAni.CrossFade ("TVHighlight");
	}
	/// <summary>
	/// Enters the options hub with Controls (401) highlighted and closes the language dropdown left
	/// open from the menu.
	/// </summary>
	public void OptionsAllButtonActivate () {
		AllTVScreensOff ();
		TVAllOptionScreen = true;

		SelectionNo = 401;
		OptionAButtonUp = false;
		MenuLangaugeDropdown.Hide ();

		AllOptionsOff ();
		AllOptionsControlsButtonAni.CrossFade ("TVHighlightLeft");
	}
		
	/// <summary>
	/// The hub buttons use the "Left" variants of the highlight and normal clips.
	/// </summary>
	public void AllOptionsOff () {
		AllOptionsMoreGamesButtonAni.CrossFade ("TVNormalLeft");
		AllOptionsControlsButtonAni.CrossFade ("TVNormalLeft");
		AllOptionsGfxMusicButtonAni.CrossFade ("TVNormalLeft");
		AllOptionsBackButtonAni.CrossFade ("TVNormalLeft");
	}

	public void AllOptionsMoreGamesButtonActivate () {
		SelectionNo = 400;
		AudioOneShot.PlaySwipeSound ();
		AllOptionsOff ();
		AllOptionsMoreGamesButtonAni.CrossFade ("TVHighlightLeft");
	}

	public void AllOptionsControlsButtonActivate () {
		SelectionNo = 401;
		AudioOneShot.PlaySwipeSound ();
		AllOptionsOff ();
		AllOptionsControlsButtonAni.CrossFade ("TVHighlightLeft");
	}

	public void AllOptionsGfxMusicButtonActivate () {
		SelectionNo = 402;
		AudioOneShot.PlaySwipeSound ();
		AllOptionsOff ();
		AllOptionsGfxMusicButtonAni.CrossFade ("TVHighlightLeft");
	}

	public void AllOptionsBackButtonActivate () {
		SelectionNo = 403;
		AudioOneShot.PlaySwipeSound ();
		AllOptionsOff ();
		AllOptionsBackButtonAni.CrossFade ("TVHighlightLeft");
	}

	/// <summary>
	/// Mirror of MoveContentPane. It scans from the top index down for the first filled slot below
	/// UpgradeItemNo and shifts the target right by value.
	/// </summary>
	public void MoveLeftContentPane (float value) {
		// Every filled slot is reset to TVNormal during the scan and only the first match is
		// highlighted. With slots 0, 1 and 4 filled, Left from 4 lands on 1 and moves the target
		// right by value. At UpgradeStartItemNo nothing happens.
		if (UpgradeItemNo > UpgradeStartItemNo) {
			ReTime ();
			AudioOneShot.PlaySwipeSound ();
			UpgradesEndContentTransform.position = new Vector3 (
				UpgradesEndContentTransform.position.x + value,
				UpgradesEndContentTransform.position.y,
				UpgradesEndContentTransform.position.z);
			bool loopdone = false;
			for (int i = UpgradesItemButtonAni.Length - 1; i > -1; i--) {
				if (UpgradesItemButtonAni [i] != null) {
					UpgradesItemButtonAni [i].CrossFade ("TVNormal");
					if (!loopdone) {
						if (i < UpgradeItemNo) {
							UpgradesItemButtonAni [i].CrossFade ("TVHighlight");
							UpgradeItemNo = i;
							loopdone = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Highlights the next filled slot after UpgradeItemNo and shifts the scroll target left by
	/// value. Null slots are skipped. For example, with slots 0, 1 and 4 filled, Right from
	/// 1 lands on 4. At UpgradeEndItemNo nothing happens, and ReTime is not called either.
	/// </summary>
	public void MoveContentPane (float value) {
		if (UpgradeItemNo < UpgradeEndItemNo) {
			ReTime ();
			AudioOneShot.PlaySwipeSound ();
			// Lowering the target's x by value, 72 by default, makes Update slide the content left
			// by one step over the following frames.
			UpgradesEndContentTransform.position = new Vector3 (
				UpgradesEndContentTransform.position.x - value,
				UpgradesEndContentTransform.position.y,
				UpgradesEndContentTransform.position.z);

			bool loopdone = false;
			for (int i = 0; i < UpgradesItemButtonAni.Length; i++) {
				if (UpgradesItemButtonAni [i] != null) {
					UpgradesItemButtonAni [i].CrossFade ("TVNormal");
					if (!loopdone) {
						if (i > UpgradeItemNo) {
							UpgradesItemButtonAni [i].CrossFade ("TVHighlight");
							UpgradeItemNo = i;
							loopdone = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Re-highlights the stored UpgradeItemNo without rescanning. It indexes the array directly, so
	/// it relies on the setup scan and the move methods, which only assign filled indices.
	/// </summary>
	void UpgradesItemAgainButtonActivate () {
		TVUpgradeScreen = true;
		TVShopsScreen = false;
		TVMenuScreen = false;
		UpgradesItemButtonAni [UpgradeItemNo].CrossFade ("TVHighlight");
		UpgradesWatchAdButtonAni.CrossFade ("TVNormal");
		UpgradesBackButtonAni.CrossFade ("TVNormalLeft");
		UpgradesShopButtonAni.CrossFade ("TVNormalLeft");
		UpgradesConfirmOn = false;
		SelectionNo = 0;
	}

	/// <summary>
	/// Scans all 72 slots: the first filled one becomes the start and the highlight, and each later
	/// filled one overwrites the end. With slots 3, 5 and 9 filled, start and item are 3 and end is
	/// 9. With one filled slot, UpgradeEndItemNo keeps its earlier value.
	/// </summary>
	void UpgradesItemButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		TVUpgradeScreen = true;
		TVShopsScreen = false;
		TVMenuScreen = false;

		SelectionNo = 0;
		bool loopdone = false;
		for (int i = 0; i < UpgradesItemButtonAni.Length; i++) {
			if (UpgradesItemButtonAni [i] != null) {
				if (!loopdone) {
					UpgradesItemButtonAni [i].CrossFade ("TVHighlight");
					UpgradeItemNo = i;
					UpgradeStartItemNo = UpgradeItemNo;
					loopdone = true;
				} else {
					UpgradesItemButtonAni [i].CrossFade ("TVNormal");
					UpgradeEndItemNo = i;
				}
			}
		}
		UpgradesWatchAdButtonAni.CrossFade ("TVNormal");
		UpgradesBackButtonAni.CrossFade ("TVNormalLeft");
		UpgradesShopButtonAni.CrossFade ("TVNormalLeft");
		UpgradesConfirmOn = false;
		HaveSetupUpgrades = true;
	}

	/// <summary>
	/// Selecting Watch Ad (200) clears every item highlight. The loop bound 72 matches the array
	/// size.
	/// </summary>
	void UpgradesWatchAdButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 200;
		UpgradesWatchAdButtonAni.CrossFade ("TVHighlight");
		for (int i = 0; i < 72; i++) {
			if (UpgradesItemButtonAni [i] != null) {
				UpgradesItemButtonAni [i].CrossFade ("TVNormal");
			}
		}
		UpgradesBackButtonAni.CrossFade ("TVNormalLeft");
		UpgradesShopButtonAni.CrossFade ("TVNormalLeft");
	}

	/// <summary>
	/// Selecting Back (201) also keeps the upgrades flag on and the menu flag off.
	/// </summary>
	void UpgradesBackButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		TVUpgradeScreen = true;
		TVMenuScreen = false;
		SelectionNo = 201;
		for (int i = 0; i < 72; i++) {
			if (UpgradesItemButtonAni [i] != null) {
				UpgradesItemButtonAni [i].CrossFade ("TVNormal");
			}
		}
		UpgradesBackButtonAni.CrossFade ("TVHighlightLeft");
		UpgradesWatchAdButtonAni.CrossFade ("TVNormal");
		UpgradesShopButtonAni.CrossFade ("TVNormalLeft");
	}

	/// <summary>
	/// Selecting Shop (202) only crossfades the Shop and Back clips.
	/// </summary>
	void UpgradesShopButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		TVUpgradeScreen = true;
		TVMenuScreen = false;
		SelectionNo = 202;
		UpgradesShopButtonAni.CrossFade ("TVHighlightLeft");
		UpgradesBackButtonAni.CrossFade ("TVNormalLeft");
	}

	/// <summary>
	/// Opening the confirm sets 300 and UpgradesConfirmOn. Switching to No keeps the flag set, and
	/// UpgradesItemAgainButtonActivate clears it.
	/// </summary>
	public void UpgradesYesButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 300;
		UpgradesConfirmOn = true;
		UpgradesYesButtonAni.CrossFade ("TVHighlight");
		UpgradesNoButtonAni.CrossFade ("TVNormal");
	}

	void UpgradesNoButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 301;
		UpgradesNoButtonAni.CrossFade ("TVHighlight");
		UpgradesYesButtonAni.CrossFade ("TVNormal");
	}
	/// <summary>
	/// ShopItemNo stays within 0 to 6. Going left from 3 moves the target right by
	/// SungaScrollAmount and highlights 2; at 0 nothing happens.
	/// </summary>
	public void ShopMoveLeftContentPane () {
		if (ShopItemNo > 0) {
			ReTime ();
			AudioOneShot.PlaySwipeSound ();
			ShopEndContentTransform.position = new Vector3 (
				ShopEndContentTransform.position.x + SungaScrollAmount,
				ShopEndContentTransform.position.y,
				ShopEndContentTransform.position.z);

			for (int i = 0; i < 7; i++) {
				ShopItemButtonAni [i].CrossFade ("TVNormal");
			}
			ShopItemNo--;
			ShopItemButtonAni [ShopItemNo].CrossFade ("TVHighlight");
		}
	}

	/// <summary>
	/// The same as the left move in the other direction, stopping at 6, the last of the seven
	/// entries.
	/// </summary>
	public void ShopMoveContentPane () {
		if (ShopItemNo < 6) {
			ReTime ();
			AudioOneShot.PlaySwipeSound ();
			ShopEndContentTransform.position = new Vector3 (
				ShopEndContentTransform.position.x - SungaScrollAmount,
				ShopEndContentTransform.position.y,
				ShopEndContentTransform.position.z);

			for (int i = 0; i < 7; i++) {
				ShopItemButtonAni [i].CrossFade ("TVNormal");
			}
			ShopItemNo++;
			ShopItemButtonAni [ShopItemNo].CrossFade ("TVHighlight");
		}
	}

	/// <summary>
	/// Returns to the shop at the stored ShopItemNo and closes any confirm.
	/// </summary>
	public void ShopItemAgainButtonActivate () {
		TVShopsScreen = true;
		TVUpgradeScreen = false;
		ShopItemButtonAni [ShopItemNo].CrossFade ("TVHighlight");
		ShopBackButtonAni.CrossFade ("TVNormalLeft");
		ShopRestoreButtonAni.CrossFade ("TVNormal");
		ShopConfirmOn = false;
		SelectionNo = 0;
	}

	/// <summary>
	/// First entry always starts on item 0 and resets all seven highlights.
	/// </summary>
	void ShopItemButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		TVShopsScreen = true;
		TVUpgradeScreen = false;
		SelectionNo = 0;
		ShopItemNo = 0;
		for (int i = 0; i < 7; i++) {
			ShopItemButtonAni [i].CrossFade ("TVNormal");
		}
		ShopItemButtonAni [0].CrossFade ("TVHighlight");
		ShopBackButtonAni.CrossFade ("TVNormalLeft");
		ShopRestoreButtonAni.CrossFade ("TVNormal");
		ShopConfirmOn = false;
		HaveSetupShop = true;
	}

	/// <summary>
	/// Opens the shop confirm on Yes (300). Down and Up stay blocked until ShopConfirmOn is cleared
	/// again.
	/// </summary>
	public void ShopYesButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 300;
		ShopConfirmOn = true;
		ShopYesButtonAni.CrossFade ("TVHighlight");
		ShopNoButtonAni.CrossFade ("TVNormal");
	}

	void ShopNoButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 301;
		ShopNoButtonAni.CrossFade ("TVHighlight");
		ShopYesButtonAni.CrossFade ("TVNormal");
	}

	/// <summary>
	/// Back (201) clears all item highlights, checking each entry for null.
	/// </summary>
	void ShopBackButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		TVShopsScreen = true;
		TVUpgradeScreen = false;
		SelectionNo = 201;
		for (int i = 0; i < 7; i++) {
			if (ShopItemButtonAni [i] != null) {
				ShopItemButtonAni [i].CrossFade ("TVNormal");
			}
		}
		ShopBackButtonAni.CrossFade ("TVHighlightLeft");
		ShopRestoreButtonAni.CrossFade ("TVNormal");
	}

	/// <summary>
	/// Restore (202) only crossfades the Restore and Back clips.
	/// </summary>
	void ShopRestoreButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		TVShopsScreen = true;
		TVUpgradeScreen = false;
		SelectionNo = 202;
		ShopRestoreButtonAni.CrossFade ("TVHighlight");
		ShopBackButtonAni.CrossFade ("TVNormal");
	}

	/// <summary>
	/// This is the main-menu entry point. It only acts on the TV build while MenuMainLoop reports
	/// the menu screen, which also covers the call in Start.
	/// </summary>
	public void MenuPlayButtonActivate () {
		if (!MenuMainLoop.TVVersion || !MenuMainLoop.MenuScreen) {
			return;
		}

		AllTVScreensOff ();
		TVMenuScreen = true;
		MenuAButtonUp = false;
		SelectionNo = 0;
		AudioOneShot.PlaySwipeSound ();
		MenuLangaugeDropdown.Hide ();

		MenuPlayButtonAni.CrossFade ("TVHighlight");
		MenuQuitButtonAni.CrossFade ("TVNormal");
		MenuUpgradesButtonAni.CrossFade ("TVNormalLeft");
		MenuMoreButtonAni.CrossFade ("TVNormal");
		MenuTryMenButtonAni.CrossFade ("TVNormal");
	}

	/// <summary>
	/// Resets the five menu buttons; the Upgrades button uses the "Left" clip variant.
	/// </summary>
	void MenuAllNormal () {
		MenuPlayButtonAni.CrossFade ("TVNormal");
		MenuQuitButtonAni.CrossFade ("TVNormal");
		MenuUpgradesButtonAni.CrossFade ("TVNormalLeft");
		MenuMoreButtonAni.CrossFade ("TVNormal");
		MenuTryMenButtonAni.CrossFade ("TVNormal");
	}

	/// <summary>
	/// Quit is code 4.
	/// </summary>
	void MenuUQuitButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 4;
		AudioOneShot.PlaySwipeSound ();
		MenuAllNormal ();
		MenuQuitButtonAni.CrossFade ("TVHighlight");
	}

	/// <summary>
	/// Upgrades is code 1 and closes the language dropdown.
	/// </summary>
	void MenuUpgradesButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 1;
		AudioOneShot.PlaySwipeSound ();
		MenuLangaugeDropdown.Hide ();
		MenuAllNormal ();
		MenuUpgradesButtonAni.CrossFade ("TVHighlightLeft");
	}

	/// <summary>
	/// Options is code 2, shown by the More button.
	/// </summary>
	void MenuOptionsButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 2;
		AudioOneShot.PlaySwipeSound ();
		MenuLangaugeDropdown.Hide ();
		MenuAllNormal ();
		MenuMoreButtonAni.CrossFade ("TVHighlight");
	}

	/// <summary>
	/// Language is code 3 and highlights no button; LateUpdate keeps the dropdown open while this
	/// code is selected.
	/// </summary>
	void MenuLanguageButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 3;
		AudioOneShot.PlaySwipeSound ();
		MenuAllNormal ();
		MenuLangaugeDropdown.Show ();
	}

	/// <summary>
	/// TryMe is code 32, which Update's A handler passes to TryMe.TryMeClicked.
	/// </summary>
	void TryMeButtonActivate () {
		if (!MenuMainLoop.TVVersion) {
			return;
		}

		SelectionNo = 32;
		AudioOneShot.PlaySwipeSound ();
		MenuAllNormal ();
		MenuTryMenButtonAni.CrossFade ("TVHighlight");
	}

	/// <summary>
	/// Sets code 40 and opens the dropdown. It is gated only on the menu screen, not on the TV
	/// build.
	/// </summary>
	public void OptionLanguageButtonActivate () {
		if (!MenuMainLoop.MenuScreen) {
			return;
		}

		MenuLangaugeDropdown.Show ();
		SelectionNo = 40;
		AudioOneShot.PlaySwipeSound ();
	}

	/// <summary>
	/// Clears all six screen flags, so Update runs no screen block until one is set again.
	/// </summary>
	public void AllTVScreensOff () {
		TVMenuScreen = false;
		TVAllOptionScreen = false;
		TVOptionControlsScreen = false;
		TVOptionGfxScreen = false;
		TVUpgradeScreen = false;
		TVShopsScreen = false;
	}
	/// <summary>
	/// These entry methods only switch screen flags; SelectionNo and the highlights are left as
	/// they were.
	/// </summary>
	public void IntoTVMenuScreen () {
		AllTVScreensOff ();
		TVMenuScreen = true;
	}
	public void IntoTVUpgradeScreen () {
		AllTVScreensOff ();
		TVUpgradeScreen = true;
	}
	public void IntoTVShopsScreen () {
		AllTVScreensOff ();
		TVShopsScreen = true;
	}
	/// <summary>
	/// Turns on the controls options screen, not the options hub.
	/// </summary>
	public void IntoTVOptionScreen () {
		AllTVScreensOff ();
		TVOptionControlsScreen = true;
	}
}
