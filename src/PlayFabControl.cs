using UnityEngine;
using PlayFab;
using PlayFab.ClientModels;

/// <summary>
/// Signs the player in with the device id. LoadDataObj shows while the sign-in is under way;
/// LoadMainLoop hides it once the loading is done.
/// </summary>
public class PlayFabControl : MonoBehaviour
{
    public GameObject LoadDataObj;

    public void Login()
    {
        LoadDataObj.SetActive(true);

        LoginWithCustomIDRequest request = new LoginWithCustomIDRequest { CustomId = SystemInfo.deviceUniqueIdentifier, CreateAccount = true };

        PlayFabClientAPI.LoginWithCustomID(request, OnLoginSuccess, OnLoginFailure);
    }

    void OnLoginSuccess(LoginResult result)
    {
        Debug.Log("Signed in as " + result.PlayFabId);
    }

    void OnLoginFailure(PlayFabError error)
    {
        Debug.Log("Sign-in failed: " + error.ErrorMessage);
    }
}
