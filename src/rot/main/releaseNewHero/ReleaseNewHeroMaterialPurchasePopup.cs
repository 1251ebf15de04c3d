// Buying a material of the new-hero release event: the material's name and how many the player holds.
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.releaseNewHero
{
	public class ReleaseNewHeroMaterialPurchasePopup : BasePopup
	{
		public UILabel lb_name;
		public UILabel lb_quantity;
		public GameObject btn_close;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_close).onClick += Hide;
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack()
		{
			return global::MethodClickAndroidBack.Close;
		}

		public void Show(int materialId)
		{
			NGUITools.SetActive(gameObject, true);
			lb_name.text = Localization.Get(Service.Get<ConfigManager>().GetReleaseNewHeroConfig().GetMaterialInfo(materialId).name);
			lb_quantity.text = Service.Get<ReleaseNewHeroTelvoDexager>().GetMaterialQuantity(materialId).ToString();
		}
	}
}
