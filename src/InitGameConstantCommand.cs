/*
 * Downloads the app config from the game server in a coroutine, loads it into ConfigManager and
 * reports through the injected onSuccess or onError callbacks. WaitResponseManager is told that
 * the LOAD_GAME_CONSTANT request has started before the download and that it has ended after the
 * download, whatever the result.
 */
using System;
using System.Collections;
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using LitJson;
using rot.main.telvodexager;
using kokichi.DisableLogging;

public class InitGameConstantCommand : Command
{			
    [Inject]
	public Action onSuccess { get; set; }

    [Inject]
	public Action<string> onError { get; set; }

    public override void Execute()
    {
		RotCoroutiner.StartCoroutine(Load());
    }

	private IEnumerator Load()
	{
		Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.LOAD_GAME_CONSTANT);
		string url = GameServerManager.AppConfigUrl();
		WWW www = new WWW(url);
		
		// Polls once per frame until the WWW download is done.
		while (!www.isDone) {
			
			yield return null;
		}
		
		Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.LOAD_GAME_CONSTANT);
		
		if(string.IsNullOrEmpty(www.error)) {
			try {
				
				FetchAppConfigResponse response = JsonMapper.ToObject<FetchAppConfigResponse>(www.text);
				
				// An error code of zero means success. Any other code sends the server's message
				// to onError.
				if(response.error == 0) {
					Service.Get<ConfigManager>().LoadGameConstantConfigFromServer(response.data);
					GameInitConfig init = Service.Get<ConfigManager>().GetGameInitConfig();
					
					// Logging is turned on only when a DLogOption instance exists and the loaded
					// init config sets enableLog.
					if(DLogOption.instance != null && init.enableLog) {
						DLogOption.instance.EnableLogByConfig();
					}
					
					onSuccess();
				} else {
					onError(response.message);
				}
								
			} catch(Exception e) {
				
				
				// A failure in JSON mapping or config loading reaches onError as the exception
				// message. An exception thrown by onSuccess also ends up here, because onSuccess
				// is called inside the try.
				onError(e.Message);
			}
		} else {
			
		
			// Debug builds report the raw WWW error and the URL. Other builds show the localized
			// cannot-connect text.
			string content = rot.utils.Utils.IsDebugBuild()
				? ("Download GameConstant Error: " + www.error + "  " + url) 
				: LocalizationText.CANT_CONNECT_SERVER;
			
			onError(content);
		}
	
		
		yield break;
	}
}
