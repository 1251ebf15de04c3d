// Opens the Halloween exchange shop with the release-new-heroes shop's products; an exchange is sent
// by its own signal, so no purchase reply is waited for.
using drataTo.Utils.Core;
using rot.main.view;

namespace rot.main.halloween
{
	public class ShowHalloweenPopupCmd : BaseShowPopupCmd
	{
		public override void Execute()
		{
			ShowArenaShopParameter parameter = new ShowArenaShopParameter();
			parameter.tittle = LocalizationText.HALLOWEEN;
			parameter.items = Service.Get<ConfigManager>().GetShopReleaseNewHeroesConfig().GetProducts();
			parameter.resources = new UpdateType[] { UpdateType.GEM, UpdateType.GOLD };
			GetInstance<HalloweenShopPopup>().Show(parameter);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Shop/HalloweenShopPopup";
		}

		protected override string GetInjectName()
		{
			return string.Empty;
		}
	}
}
