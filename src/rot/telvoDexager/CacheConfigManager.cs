// Keeps the configs the server sent on this device, one file each, for the next start.
using System.IO;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.telvoDexager
{
	public class CacheConfigManager
	{
		// What LoadConfig gives for a config that was never saved.
		public const string CONFIG_EMPTY = "";

		public CacheConfigManager()
		{
			Service.Set(this);
		}

		public string LoadConfig(string configName)
		{
			string path = PathOf(configName);
			return File.Exists(path) ? File.ReadAllText(path) : CONFIG_EMPTY;
		}

		public void SaveConfig(string configName, string content)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(PathOf(configName)));
			File.WriteAllText(PathOf(configName), content);
		}

		static string PathOf(string configName)
		{
			return Path.Combine(Application.persistentDataPath, "Config", configName + ".json");
		}
	}
}
