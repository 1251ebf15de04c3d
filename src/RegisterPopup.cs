/*
 * Collects account details and registers them through a two-step request chain. Register first
 * requests an access token with the client settings. The token's success callback reads the form
 * fields and sends the register request with the token type and token. OnSendRequest with EE_LOGIN
 * is paired by OnServerResponse with the same key on every result path: token failure, register
 * request failure, success and server-reported failure. Success and Back both hide the popup and
 * return to the sign-in popup; only success passes the entered user name and password along. Show
 * clears every field so a reopened form starts empty.
 */
using System;

using UnityEngine;

using drataTo.Utils.Core;

using rot.main.telvodexager;

public class RegisterPopup : BasePopup
{
    public UIInput inputUserName;
    public UIInput inputPassword;
    public UIInput inputFirstName;
    public UIInput inputLastName;
    public UIInput inputEmail;
    public GameObject btnRegister;
    public GameObject btnCancel;
    public UITable table;
    public UILabel lb_title;

    private static EventDelegate.Callback atn;

    protected override void Awake()
    {
        base.Awake();
        inputPassword.onChange.Add(new EventDelegate(() => { }));
        UIEventListener.Get(btnCancel).onClick += Back;
        UIEventListener.Get(btnRegister).onClick += Register;
        lb_title.text = Localization.Get("REGISTER");
        table.Reposition();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    protected override void OnAndroidBack()
    {
        Back(null);
    }

    public void Show()
    {
        NGUITools.SetActiveSelf(gameObject, true);

        inputUserName.value = string.Empty;

        inputPassword.value = string.Empty;

        inputFirstName.value = string.Empty;

        inputLastName.value = string.Empty;

        inputEmail.value = string.Empty;
    }

    private void Register(GameObject o)
    {
        // Runs only after the token request succeeds, and the response string is parsed as JSON
        // into the token response.
        Action<string> GetTokenSuccess = (s) =>
                {
                    var h = LitJson.JsonMapper.ToObject<Assets.TelroLio.TelroLioGetTokenResponse>(s);
                    Action<string> loginCallback = (s1) =>
                            {
                                var r = LitJson.JsonMapper.ToObject<Assets.TelroLio.TelroLioRegisterResponse>(s1);

                                // A success value of 0 means the account was created. Any other
                                // value is cast to a status code and passed to RegisterFail with
                                // the server's messages.
                                if (r.success == 0)
                                {
                                    RegisterSuccess();
                                }
                                else
                                {
                                    RegisterFail(r.messages, (Assets.TelroLio.TelroLioStatusCode)r.success);
                                }
                            };

                    // Covers the register request failing without a parsed response; the failure
                    // string is used directly as a localization key for the tooltip.
                    Action<string> GetDataFail = (s1) =>
                            {
                                Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.EE_LOGIN);

                                Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(Localization.Get(s1), new Vector3(0, 30f, 0), o, 2f));
                            };

                    // The form values are read when the token arrives, not when the button was
                    // clicked, so edits made in between are the ones sent.
                    Assets.TelroLio.TelroLioRegisterRequest registerRequest = new Assets.TelroLio.TelroLioRegisterRequest(h.access_token,
                            h.token_type,inputUserName.value,  inputPassword.value, inputFirstName.value, inputLastName.value, inputEmail.value, loginCallback, GetDataFail);

                    registerRequest.act();
                };

        Action<string> GetTokenfaid = (s) =>
                {
                    Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.EE_LOGIN);

                    Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(Localization.Get(s), new Vector3(0, 30f, 0), o, 2f));
                };

        Assets.TelroLio.TelroLioGetTokenRequest loginRequest = new Assets.TelroLio.TelroLioGetTokenRequest(Assets.TelroLio.TelroLioConfig.clien_id,
                        Assets.TelroLio.TelroLioConfig.client_secret,
                        Assets.TelroLio.TelroLioConfig.grant_type,
                        GetTokenSuccess,
                        GetTokenfaid);

        // Marks a login-type request as pending before the first network call. Each callback path
        // above calls the matching OnServerResponse.
        Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.EE_LOGIN);

        loginRequest.act();
    }

    private void Back(GameObject o)
    {
        Hide();
        Service.Get<SignalManager>().showSignInPopupSignal.Dispatch(new ShowSignInPoupParamter(true, string.Empty, string.Empty));
    }

    private void RegisterSuccess()
    {
        Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.EE_LOGIN);

        Hide();
        // The entered user name and password are passed to the sign-in popup signal, unlike Back,
        // which passes empty strings.
        Service.Get<SignalManager>().showSignInPopupSignal.Dispatch(new ShowSignInPoupParamter(true, inputUserName.value, inputPassword.value));
        Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(Localization.Get("REGISTER_SUCCESS"), new Vector3(0, 30f, 0), btnRegister.gameObject, 2f));
    }

    private void RegisterFail(string[] error, Assets.TelroLio.TelroLioStatusCode status)
    {
        Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.EE_LOGIN);

        string content = Localization.Get("REGISTER_FAIL");

        // Server messages are matched by their exact English text. The first check in this order
        // wins, e.g. messages holding both the password-length and an email error show only the
        // password text. "Email cannot be empty" reuses the invalid-email key, and unmatched
        // messages keep the generic REGISTER_FAIL text.
        if (error != null)
        {
            System.Collections.Generic.List<string> errors = new System.Collections.Generic.List<string>(error);
            if (errors.Contains("The Password must be at least 6 characters long."))
            {
                content = Localization.Get("PASSWORD_LENGHT_INVALID");
            }
            else if (errors.Contains("Username cannot be empty"))
            {
                content = Localization.Get("USERNAME_CANNOT_BE_EMPTY");
            }
            else if (errors.Contains("Password cannot be empty"))
            {
                content = Localization.Get("PASSWORD_CANNOT_BE_EMPTY");
            }
            else if (errors.Contains("FirstName cannot be empty"))
            {
                content = Localization.Get("FIRSTNAME_CANNOT_BE_EMPTY");
            }
            else if (errors.Contains("LastName cannot be empty"))
            {
                content = Localization.Get("LASTNAME_CANNOT_BE_EMPTY");
            }
            else if (errors.Contains("Email is not valid"))
            {
                content = Localization.Get("EMAIL_IS_NOT_VALID");
            }
            else if (errors.Contains("Email cannot be empty"))
            {
                content = Localization.Get("EMAIL_IS_NOT_VALID");
            }

        }
        else
        {
            // With no message list, the status code's enum name is used as the localization key.
            content = Localization.Get(status.ToString());
        }

        Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(content, new Vector3(0, 30f, 0), btnRegister.gameObject, 2f));
    }
}
