/*
 * Handles a login the server rejected. It hides the input blocker, ends the LOGIN wait and maps
 * the numeric code to ErrorCode. An outdated client is sent to the app download link.
 * USERDATA_SELECTION and USERDATA_READ carry a JSON list of PromptData in the message, which is
 * stripped of its prefix and quotes, parsed, and passed to the selection popup or the
 * simplified-data reader. Other codes show a localized popup that reopens the platform chooser,
 * and the selected user-data source is cleared in every case.
 */
using System;
using drataTo.Utils.Core;
using rot.net;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using LitJson;
using strange.extensions.command.impl;
using UnityEngine;

public class OnLoginErrorCommand : Command
{
	[Inject]
	public int errorCode { get; set; }

	[Inject]
	public string errorMsg { get; set; }

	[Inject]
	public rot.main.telvodexager.WaitResponseManager WaitResponseManager { get; set; }

	[Inject]
	public OnReadSimplifiedUserDataOutgameSignal onReadSimplifiedUserDataOutgameSignal { get; set; }
	static EventDelegate.Callback onClick;

	public OnLoginErrorCommand()
	{

	}

	public override void Execute()
	{
		DLog.Log("OnLoginErrorCommand, error code: " + errorCode + " errorMsg: " + errorMsg);
		Service.Get<rot.main.telvodexager.SignalManager>().hideBlockInputPopupSignal.Dispatch();
		WaitResponseManager.OnServerResponse(rot.main.telvodexager.WaitResponseManager.LOGIN);
		// Codes not defined in ErrorCode still cast. They fall to the default popup, and their
		// ToString is the number itself, which then serves as the localization key.
		ErrorCode convertedErrorCode = (ErrorCode)errorCode;
		bool showError = true;
		switch (convertedErrorCode)
		{
			case ErrorCode.INVALID_CLIENT_VERSION:
				showError = false;
				Service.Get<rot.main.telvodexager.SignalManager>().openUrlDownloadAppSignal.Dispatch();
				break;
			case ErrorCode.USERDATA_SELECTION:
				string dataString = processTextJson(convertedErrorCode.ToString(), errorMsg);
				PromptData[] ids = JsonMapper.ToObject<PromptData[]>(dataString);
				showError = false;
				Service.Get<rot.main.telvodexager.SignalManager>().showUserDataSelectionPopupSignal.Dispatch(ids);
				break;
			case ErrorCode.USERDATA_READ:
				dataString = processTextJson(convertedErrorCode.ToString(), errorMsg);
				ids = JsonMapper.ToObject<PromptData[]>(dataString);
				if(ids.Length > 0)
				{
					for(int i = 0; i < ids.Length; i ++)
					{
						// Every read entry is labelled as coming from the social network before
						// dispatch.
						ids[i].source = UserDataSource.SocialNetwork.ToString();
					}
				}
				onReadSimplifiedUserDataOutgameSignal.Dispatch(ids);
				showError = false;
				break;
		}

		if (showError)
		{
			onClick = (() => { 
            Service.Get<rot.main.telvodexager.SignalManager>().showChoosePlatformPopupSignal.Dispatch();
        });
			EventDelegate onClickRetry = new EventDelegate(onClick);
			string content = Localization.Get(convertedErrorCode.ToString());

			Service.Get<rot.main.telvodexager.SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter (content, LocalizationText.OK, onClickRetry, ErrorPopupPriority.DEFAULT));
		}

		Service.Get<LoginTelvoDexager>().selectUserDataSource = null;
	}

	private string processTextJson(string param, string errorMsg)
	{
        // Removes every "CODE:" occurrence, then all leading spaces, leading single quotes and
        // trailing single quotes; for example "USERDATA_READ: '[{}]'" becomes "[{}]".
        return errorMsg.Replace(param + ":", string.Empty)
                .TrimStart(Convert.ToChar(" "))
                .TrimStart(Convert.ToChar("'"))
                .TrimEnd(Convert.ToChar("'"));
	}
}

public class PromptData
{
	public string userName;
    public string displayName;
	public string avatar;
	public string source;
	public int exp;
    public string token;

    public UserDataSource Source
    {
        get
        {
            // A null source is written back as Undefined's name. Any string that does not name a
            // UserDataSource member makes Enum.Parse throw.
            source = source == null ? UserDataSource.Undefined.ToString() : source;
            return (UserDataSource)Enum.Parse(typeof(UserDataSource), source);
        }
    }
}
