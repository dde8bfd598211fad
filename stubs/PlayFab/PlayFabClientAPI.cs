// Stand-in for the sign-in service behind PlayFabControl: a custom-id login that answers on the
// next frame with an account id made from the device id; no network.
using System;
using System.Collections;
using UnityEngine;

namespace PlayFab.ClientModels
{
    public class LoginWithCustomIDRequest
    {
        public string CustomId;
        public bool CreateAccount;
    }

    public class LoginResult
    {
        public string PlayFabId;
    }
}

namespace PlayFab
{
    using PlayFab.ClientModels;

    public class PlayFabError
    {
        public string ErrorMessage;
    }

    public static class PlayFabClientAPI
    {
        public static void LoginWithCustomID(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
        {
            // The account id comes from string.GetHashCode, which .NET may compute differently in
            // each process, so one custom id need not keep its account id between runs, as
            // PlayFab's would.
            Console.WriteLine("[sign-in] login asked for " + request.CustomId);
            GameObject service = new GameObject("SignInService");
            service.AddComponent<SignInReply>().Answer(request, resultCallback, errorCallback);
        }

        class SignInReply : MonoBehaviour
        {
            public void Answer(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
            {
                StartCoroutine(Reply(request, resultCallback, errorCallback));
            }

            IEnumerator Reply(LoginWithCustomIDRequest request, Action<LoginResult> resultCallback, Action<PlayFabError> errorCallback)
            {
                yield return null;
                if (string.IsNullOrEmpty(request.CustomId))
                    errorCallback(new PlayFabError { ErrorMessage = "Invalid custom id" });
                else
                    resultCallback(new LoginResult { PlayFabId = ((uint)request.CustomId.GetHashCode()).ToString("X8") });
                Destroy(gameObject);
            }
        }
    }
}
