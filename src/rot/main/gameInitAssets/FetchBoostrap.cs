// Start-up requirement: the game constants the server hands out at AppConfigUrl (login modes, server choice, maintenance).
using drataTo.Utils.Core;
using LitJson;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.gameInitAssets
{
	public class FetchBoostrap : AbsLoginRequirement
	{
		protected override WWW GetWWW()
		{
			return new WWW(GameServerManager.AppConfigUrl());
		}

		protected override void OnSuccess(WWW www)
		{
			FetchAppConfigResponse response = JsonMapper.ToObject<FetchAppConfigResponse>(www.text);
			if (response.error != 0)
			{
				OnFailure(response.message);
				return;
			}
			Service.Get<ConfigManager>().LoadGameConstantConfigFromServer(response.data);
			Service.Get<GameStaticData>().staticUrl = response.data.constant.staticUrl;
			onSuccess();
		}
	}
}
