/*
 * Boots the game across platforms and loads its scenes behind splash screens. Awake sets screen,
 * cursor and rotation options and works out the platform flags from the inspector booleans and
 * runtime device checks. Start runs as a coroutine. It additively loads the menu, tutorial,
 * gameplay and animal scenes in stages, timed against two splash screens, then destroys the splash
 * objects. Background loading priority is raised and the frame rate left uncapped while loading,
 * and Start restores both at its end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class LoadMainLoop : MonoBehaviour
{
    public bool FreeVersion;
    public bool AllUnlockedVersion;

    [Header("Test Version")]
    public bool ForceTVVersion;

    [Header("Only Mobile Version")]
    public bool MobileVersion;

    [HideInInspector]
    public bool AmazonTVVersion;
    [HideInInspector]
    public bool AndroidTVVersion;

    [Header("TV Versions")]
    public bool IOSTVVersion;
    public bool TVVersion;

    [Header("Mac Versions")]
    public bool MacVersion;

    [Header("FB Versions")]
    public bool FBVersion;
    public bool FBWebGLVersion;

    [Header("W10 Versions")]
    public bool Win10Version;
    public bool Win10MobileVersion;
    public bool Win10TabletVersion;
    public bool Win10PCVersion;

    [Header("Android Versions")]
    public bool AndroidVersion;
    public bool AmazonVersion;
    public bool AmazonUnderVersion;

    [Header("IOS Versions")]
    public bool UniversalVersion;
    public bool IphoneVersion;
    public bool IpadVersion;

    [HideInInspector]
    public bool AppleWatch;

    public bool GameCenter;

    [HideInInspector]
    public bool ZombieGame;
    [HideInInspector]
    public bool ZombieFortress;
    [HideInInspector]
    public bool ZombieDinoGame;
    [HideInInspector]
    public bool ZombieIceAgeGame;
    [HideInInspector]
    public bool ZombieSafariGame;
    [HideInInspector]
    public bool ZombieTrophyGame;

    [Header("Game Versions")]
    public bool AssassinGame;
    public bool IceAgeGame;
    public bool Safari2Game;
    public bool Dino2Game;
    public bool TrophyHuntGame;
    public bool DinoSafariGame;
    public bool Safari4x4Game;

    [HideInInspector]
    public bool NightTrophyGame;
    [HideInInspector]
    public bool NightIceAgeGame;
    [HideInInspector]
    public bool NightDinoGame;
    [HideInInspector]
    public bool NightSafariGame;
    [HideInInspector]
    public bool NightZombieGame;

    [Header("Splashes")]
    public GameObject SplashesObj;
    public GameObject[] SplashObj;

    public AsyncOperation async;
    public USplashScreen USplashScreen1;
    public USplashScreen USplashScreen2;

    public PlayFabControl PlayFabControl;

    void Awake()
    {
        // High priority gives the async loads in Start more time per frame; Start sets it back to
        // Normal once everything is queued.
        Application.backgroundLoadingPriority = ThreadPriority.High;

        // -1 leaves the platform's default frame rate while loading; Start caps it at 30 when
        // finished.
        Application.targetFrameRate = -1;

        // -1 is SleepTimeout.NeverSleep, so the screen never dims during play.
        Screen.sleepTimeout = -1;

        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;

        // Landscape-left is allowed on every build, while landscape-right is allowed only when
        // IpadVersion is set.
        Screen.autorotateToLandscapeLeft = true;

        if (IpadVersion)
        {
            Screen.autorotateToLandscapeRight = true;
        }
        else
        {
            Screen.autorotateToLandscapeRight = false;
        }

        // Both flags are overwritten here whatever the inspector holds: mobile is the default, and
        // it is cleared for FB, Windows 10, Mac and Apple TV builds.
        MobileVersion = true;
        TVVersion = false;

        if (FBVersion ||
            Win10Version ||
            MacVersion ||
            IOSTVVersion)
        {
            MobileVersion = false;
        }

        // Windows 10 splits on device type: a desktop gets the PC flag, which triggers fullscreen
        // and cursor locking below, and any other device counts as mobile again, undoing the false
        // set just above.
        if (Win10Version)
        {
            if (SystemInfo.deviceType == DeviceType.Desktop)
            {
                Win10PCVersion = true;
            }
            else
            {
                Win10MobileVersion = true;
                MobileVersion = true;
            }
        }

        if (AndroidVersion)
        {
            // Reaches the running activity through JNI, fetches UiModeManager via
            // Context.UI_MODE_SERVICE and compares its mode type with
            // Configuration.UI_MODE_TYPE_TELEVISION.
            AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaClass contextClass = new AndroidJavaClass("android.content.Context");
            AndroidJavaObject UI_MODE_SERVICE = contextClass.GetStatic<AndroidJavaObject>("UI_MODE_SERVICE");

            AndroidJavaObject uiModeManager_object = currentActivity.Call<AndroidJavaObject>("getSystemService", UI_MODE_SERVICE);

            int mCurrentMode = uiModeManager_object.Call<int>("getCurrentModeType");

            AndroidJavaClass configurationClass = new AndroidJavaClass("android.content.res.Configuration");
            int UI_MODE_TYPE_TELEVISION = configurationClass.GetStatic<int>("UI_MODE_TYPE_TELEVISION");

            if (UI_MODE_TYPE_TELEVISION == mCurrentMode)
            {
                TVVersion = true;
                MobileVersion = false;

                // On a TV, AmazonVersion alone decides between the Amazon TV and Android TV flags.
                if (AmazonVersion)
                {
                    AmazonTVVersion = true;
                }
                else
                {
                    AndroidTVVersion = true;
                }
            }
            else
            {
                TVVersion = false;
            }
        }

        // Checked after the Android detection so that forcing TV mode overrides any detected mode.
        if (ForceTVVersion)
        {
            TVVersion = true;
            MobileVersion = false;
        }

        // Desktop builds run fullscreen with the cursor hidden and locked to the window.
        if (MacVersion ||
            Win10PCVersion)
        {
            Screen.fullScreen = true;

            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
        }

        // Skips the OnGUI layout pass for this behaviour.
        useGUILayout = false;
    }

    IEnumerator Start()
    {
        // Non-async LoadScene calls finish on the next frame rather than at this line; the
        // additive mode keeps earlier scenes loaded.
        SceneManager.LoadScene("MainMenu - Plants", LoadSceneMode.Additive);

        SceneManager.LoadScene("MainMenu - Trees", LoadSceneMode.Additive);

        // DinoSafariGame and Safari4x4Game select the 4x4 variant of each scene throughout Start.
        if (DinoSafariGame || Safari4x4Game)
        {
            SceneManager.LoadScene("Tutorial - 4x4", LoadSceneMode.Additive);
        }

        // PlayFab login runs only on Android and iOS builds.
        if (AndroidVersion || IpadVersion || IphoneVersion || UniversalVersion)
        {
            PlayFabControl.Login();
        }

        if (DinoSafariGame || Safari4x4Game)
        {
            async = SceneManager.LoadSceneAsync("MainMenu - All Plants 4x4", LoadSceneMode.Additive);
        }
        else
        {
            async = SceneManager.LoadSceneAsync("MainMenu - All Plants", LoadSceneMode.Additive);
        }

        // Yielding an AsyncOperation resumes the coroutine only once that scene has finished
        // loading.
        yield return async;

        // Reads the time of the first entry on the first splash screen, so that list must not be
        // empty.
        yield return new WaitForSeconds(USplashScreen1.m_SplashScreens[0].m_time);

        if (DinoSafariGame || Safari4x4Game)
        {
            async = SceneManager.LoadSceneAsync("MainMenu - All Trees 4x4", LoadSceneMode.Additive);
        }
        else
        {
            async = SceneManager.LoadSceneAsync("MainMenu - All Trees", LoadSceneMode.Additive);
        }

        yield return async;

        // SplashObj needs at least two elements: the first splash is hidden and the second shown
        // before the second wait.
        SplashObj[0].SetActive(false);

        SplashObj[1].SetActive(true);

        yield return new WaitForSeconds(USplashScreen2.m_SplashScreens[0].m_time);

        if (DinoSafariGame || Safari4x4Game)
        {
            SceneManager.LoadScene("Scene 4x4", LoadSceneMode.Additive);
        }
        else
        {
            SceneManager.LoadScene("Scene", LoadSceneMode.Additive);
        }

        async = SceneManager.LoadSceneAsync("MainMenu", LoadSceneMode.Additive);

        yield return async;

        // Each game flag is tested independently, so several can be set at once and each adds its
        // own animal scenes.
        if (AssassinGame)
        {
            SceneManager.LoadScene("AnimalsSafari", LoadSceneMode.Additive);

            SceneManager.LoadScene("AnimalsIceAge", LoadSceneMode.Additive);

            SceneManager.LoadScene("AnimalsDinosaur", LoadSceneMode.Additive);
        }

        if (TrophyHuntGame || ZombieTrophyGame)
        {
            SceneManager.LoadScene("AnimalsTrophy", LoadSceneMode.Additive);
        }

        if (IceAgeGame || ZombieIceAgeGame)
        {
            SceneManager.LoadScene("AnimalsIceAge", LoadSceneMode.Additive);
        }

        if (Safari2Game || ZombieSafariGame)
        {
            SceneManager.LoadScene("AnimalsSafari", LoadSceneMode.Additive);
        }

        if (Dino2Game || ZombieDinoGame || DinoSafariGame)
        {
            SceneManager.LoadScene("AnimalsDinosaur", LoadSceneMode.Additive);
        }

        if (Safari4x4Game)
        {
            SceneManager.LoadScene("Animals4x4Safari", LoadSceneMode.Additive);
        }

        // The splash parent and every splash object are destroyed only after the main menu has
        // loaded.
        Destroy(SplashesObj);

        foreach (GameObject obj in SplashObj)
        {
            Destroy(obj);
        }

        PlayFabControl.LoadDataObj.SetActive(false);

        // Loading is done, so background priority and frame rate return to their runtime values.
        Application.backgroundLoadingPriority = ThreadPriority.Normal;

        Application.targetFrameRate = 30;
    }
}
