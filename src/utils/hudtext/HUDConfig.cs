// The battle HUD's looks, set on the config object in the editor: a floating-text style for each HUDTextType, the boss's crowd-control icons and its hit flash.
using System;
using UnityEngine;

namespace utils.hudtext
{
	public class HUDConfig : MonoBehaviour
	{
		// At its defaults: a plain style for each type, and no icons.
		public HUDTextInfo[] infos = Array.ConvertAll((HUDTextType[])Enum.GetValues(typeof(HUDTextType)), t => new HUDTextInfo { type = t });
		public HUDCCInfo[] ccInfos = new HUDCCInfo[0];
		public HUDFlashInfo flashInfo;

		public HUDTextInfo GetHUDTextInfo(HUDTextType type)
		{
			return Array.Find(infos, i => i.type == type);
		}

		// Null for an effect that shows no icon.
		public HUDCCInfo GetCCData(Type type)
		{
			return Array.Find(ccInfos, c => c.GetCCType() == type);
		}

		public HUDFlashInfo GetFlashInfo()
		{
			return flashInfo;
		}
	}
}
