// The helpers code names under rot.utils; all but the font configs are the global Utils' own.
using UnityEngine;

namespace rot.utils
{
	public static class Utils
	{
		public static LanguageType GetCurrentLanguageType()
		{
			return global::Utils.GetCurrentLanguageType();
		}

		// Each language's font config is an asset under Resources/FontConfig, named after the language.
		public static AbsFontConfig GetFontConfig(LanguageType language)
		{
			return Resources.Load<AbsFontConfig>("FontConfig/" + language);
		}

		public static bool IsDebugBuild()
		{
			return global::Utils.IsDebugBuild();
		}

		public static void BuyItemByGem(int gem, EventDelegate buy)
		{
			global::Utils.BuyItemByGem(gem, buy);
		}

		public static void CheckAndLoadAllAtlasInObject(GameObject obj)
		{
			global::Utils.CheckAndLoadAllAtlasInObject(obj);
		}

		public static bool IsPvpTypeMode()
		{
			return global::Utils.IsPvpTypeMode();
		}
	}
}
