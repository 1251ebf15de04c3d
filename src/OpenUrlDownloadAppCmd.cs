// A client too old for the servers: opens the page where the app is downloaded, as the app config names it.
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

public class OpenUrlDownloadAppCmd : Command
{
	public override void Execute()
	{
		Application.OpenURL(Service.Get<ConfigManager>().GetGameInitConfig().downloadAppUrl);
	}
}
