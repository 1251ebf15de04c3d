// Socket gem fusion: the gems picked as materials, one a slot; empty slots show nothing.
using drataTo.Utils.Core;
using UnityEngine;

public class SocketGemFusionPopup : BasePopup
{
	public UISprite[] materialIcons;
	public GameObject btn_close;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}

	public void Show(int[] collectIDs)
	{
		NGUITools.SetActive(gameObject, true);
		UpdateMaterials(collectIDs);
	}

	/// <summary>
	/// Can be called again while open to refresh the slots: icon i shows collectIDs[i], and ids
	/// beyond the icon count are ignored. With 2 ids and 4 icons, icons 0 and 1 show and icons 2
	/// and 3 hide.
	/// </summary>
	public void UpdateMaterials(int[] collectIDs)
	{
		for (int i = 0; i < materialIcons.Length; i++)
		{
			NGUITools.SetActive(materialIcons[i].gameObject, i < collectIDs.Length);
			// A hidden slot keeps its old sprite name, and skipping it avoids reading past the end
			// of collectIDs.
			if (i >= collectIDs.Length) continue;
			GemCollectData gem = Service.Get<UserCollectData>().GetGemCollectData(collectIDs[i]);
			// The collect id finds the owned gem, and that gem's config ID picks the stats from
			// which the icon is chosen.
			materialIcons[i].spriteName = Utils.GetSocketGemIcon(Service.Get<ConfigManager>().GetGemConfig().GetGemStats(gem.ID), materialIcons[i]);
		}
	}
}
