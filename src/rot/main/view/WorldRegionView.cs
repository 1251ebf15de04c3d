// A region of the world map: it counts the models its dungeon nodes are loading and shows its loading mark while any is.
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class WorldRegionView : View
	{
		static int loading;

		public GameObject loadingMark;

		public static void StartLoadingAsset()
		{
			loading++;
		}

		public static void FinishLoadingAsset()
		{
			loading--;
		}

		void Update()
		{
			NGUITools.SetActive(loadingMark, loading > 0);
		}
	}
}
