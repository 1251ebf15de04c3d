// A hero's avatar: its icon and stars.
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view
{
	public class HeroAvatarView : MonoBehaviour
	{
		public UISprite icon;
		public UISprite star;

		public void Show(int heroId)
		{
			// Both the icon and the star sprite come from the advance stats that the hero config
			// holds for this id.
			HeroAdvanceStats stats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(heroId);
			icon.spriteName = Utils.GetHeroIcon(stats, icon);
			star.spriteName = Utils.GetHeroStarSpriteName(stats);
		}
	}
}
