// Fetches the game's configs from the server, one after another: each that arrives is put in use and
// kept in the device's cache, and once the last is in, the configs count as downloaded.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using UnityEngine;

namespace rot.telvoDexager
{
	public class DownloadConfigManager
	{
		readonly Queue<string> waiting = new Queue<string>();

		public DownloadConfigManager()
		{
			Service.Set(this);
		}

		// The server sends every config the game ships with.
		public List<string> GetListConfigNeedDownload()
		{
			return new List<string>(ConfigManager.preloadConfig);
		}

		public void StartDownloadConfig()
		{
			waiting.Clear();
			foreach (string name in GetListConfigNeedDownload()) waiting.Enqueue(name);
			RequestNext();
		}

		// The server's answer to a config request, handed on by the network side.
		public void OnDownloadConfig(string configName, string content)
		{
			if (waiting.Count == 0 || waiting.Peek() != configName) return;
			waiting.Dequeue();
			Service.Get<ConfigManager>().MapValue(configName, content);
			Service.Get<CacheConfigManager>().SaveConfig(configName, content);
			RequestNext();
		}

		void RequestNext()
		{
			if (waiting.Count > 0) GameObject.Find("Connector").GetComponent<ROTConnector>().SendDownloadRequest(waiting.Peek());
			else Service.Get<SignalManager>().finishDownloadConfigSignal.Dispatch();
		}
	}
}
