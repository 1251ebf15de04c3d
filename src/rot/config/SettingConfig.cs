/*
 * Holds the language options and lists the enabled ones.
 */
using System.Collections.Generic;

namespace rot.config
{
	public class SettingConfig : IConfig
	{
		public Dictionary<string, LanguageSettingInfo> languages = new Dictionary<string, LanguageSettingInfo>();

		/// <summary>
		/// Reads keys "0" through Count-1 in numeric order, so the entries must be keyed by
		/// consecutive indexes from zero. If one is missing, the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		public LanguageSettingInfo[] GetAllLanguages()
		{
			List<LanguageSettingInfo> list = new List<LanguageSettingInfo>();
			for (int i = 0; i < languages.Count; i++)
			{
				if (languages[i.ToString()].enable)
				{
					list.Add(languages[i.ToString()]);
				}
			}
			return list.ToArray();
		}

		public void MapValue()
		{
		}
	}
}
