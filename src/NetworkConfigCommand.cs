// START step: the game servers come from the settings at Config/GameServerInfo; the bootstrap's pick is the server the login connects to.
using drataTo.Utils.Core;
using LitJson;
using strange.extensions.command.impl;
using UnityEngine;

public class NetworkConfigCommand : Command
{
	public override void Execute()
	{
		GameServerInfo info = JsonMapper.ToObject<GameServerInfo>(Resources.Load<TextAsset>("Config/GameServerInfo").text);
		LoginTelvoDexager login = Service.Get<LoginTelvoDexager>();
		login.gameServerInfo = info;
		login.SetCurrentSelectServer(info.FindServerById(info.servers, info.bootstrap.serverSelectId));
		DLog.Log("game server: " + login.GetCurrentSelectServer().ip + ":" + login.GetCurrentSelectServer().port);
	}
}
