// Start-up requirement: the game servers offered to this build's version, from the server-list service beside the app config.
using drataTo.Utils.Core;
using LitJson;
using rot.net;
using UnityEngine;

namespace rot.main.gameInitAssets
{
	public class FetchServer : AbsLoginRequirement
	{
		protected override WWW GetWWW()
		{
			return new WWW(GameServerManager.host.TrimEnd('/') + "/server_list?version=" + ScriptableObjectData.buildConfigTool.bundleVersion);
		}

		protected override int FetchServerTimeout()
		{
			return (int)GameObject.Find("Connector").GetComponent<ROTConnector>().fetchServerTimeout;
		}

		protected override void OnSuccess(WWW www)
		{
			FetchServerResponse response = JsonMapper.ToObject<FetchServerResponse>(www.text);
			if (response.error != 0)
			{
				OnFailure(response.message);
				return;
			}
			Service.Get<LoginTelvoDexager>().UpdateGameServerInfo(response.data);
			onSuccess();
		}
	}
}
