/*
 * Reads each config that DownloadConfigManager lists from the local cache and maps it into
 * ConfigManager, one per step of a coroutine, stopping at the first failure. On failure it shows a
 * retry popup whose action restarts the config download. Otherwise it dispatches
 * finishDownloadConfigSignal. WaitResponseManager marks the whole load as the LOAD_CACHE_CONFIG
 * request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;
using rot.utils;
using rot.telvoDexager;
using rot.main.telvodexager;

public class LoadCacheConfigCmd : Command
{
	public LoadCacheConfigCmd ()
	{
	}
	
	public override void Execute() {
		RotCoroutiner.StartCoroutine(Load());
	}
	
	private IEnumerator Load() {
		Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.LOAD_CACHE_CONFIG);
		List<string> configCached = Service.Get<DownloadConfigManager>().GetListConfigNeedDownload();
		
		int count = 0;
		bool isError = false;
		
		double timeLoadCacheConfig = Service.Get<ConfigManager>().GetGameInitConfig().timeLoadPerCacheConfig;
		
		// An empty cached config or an exception from MapValue sets isError, which ends the loop
		// after the current config.
		while (count < configCached.Count && !isError) {
			string configName = configCached[count];
			
			string content = Service.Get<CacheConfigManager>().LoadConfig(configName);
			
			if (content == CacheConfigManager.CONFIG_EMPTY) {
				isError = true;
			} else {
				try {
					Service.Get<ConfigManager>().MapValue(configName, content);
				} catch (Exception) {
					isError = true;
				}
			}
			
			count++;
			
			// The pause follows every config, including the last. For example, 5 configs with
			// timeLoadPerCacheConfig 0.1 wait about 0.5 s in total.
			yield return new WaitForSeconds((float)timeLoadCacheConfig);
		}
		
		// The pending state ends before either result is reported.
		Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.LOAD_CACHE_CONFIG);
		
		if (isError) {
			EventDelegate del = new EventDelegate(delegate(){
			Service.Get<DownloadConfigManager>().StartDownloadConfig();
			});
			
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get("LOAD_CONFIG_ERROR"), LocalizationText.RETRY_UPCASE, del, ErrorPopupPriority.DEFAULT));
		} else {			
			Service.Get<SignalManager>().finishDownloadConfigSignal.Dispatch();			
		}
	}
}
