// The helpers start-up code names under rot.utils: the language and its fonts, the build, gem purchases.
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
	}
}
