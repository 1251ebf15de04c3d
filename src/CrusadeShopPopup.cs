/*
 * Crusade shop popup that shows a resource bar, a loaded background texture, the product container
 * and a note filled from Utils.GetNextDayTime2.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.net.model.send;
using rot.main.view;
using drataTo.Utils.Core;

public class CrusadeShopPopup : BasePopup {
	
	public UITexture bg;
	
	public CrusadeShopContainer container;
	
	public UILabel lb_note;
	
	protected override void Awake ()
	{
		base.Awake();
		InitResourcesPanel();
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Back;
	}

	void InitResourcesPanel ()
	{		
		EventDelegate onClose = new EventDelegate (delegate {
			BackPopup(null);
		});
		// Asks for a resource bar showing gems, gold and CP on this popup, whose close action goes
		// back through BackPopup.
		InstantiateUserResourcesPanelParameter param = new InstantiateUserResourcesPanelParameter (gameObject, new UpdateType[3]{UpdateType.GEM,UpdateType.GOLD,UpdateType.CP}, LocalizationText.SHOP_CRUSADE, onClose, UserResourcesLeftCornerType.None);
		Service.Get<rot.main.telvodexager.SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(param);
	
		// The background is set only when the texture load succeeds; no failure handler is passed.
		RotTextureTools.OnGetTextureSuccess onSucess = (texture) => {
			bg.mainTexture = texture;
		};
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM,onSucess,null);
	}
	
	public void Show ()
	{
		RefreshTime();
		// Tags later purchases with the crusade shop reason each time the popup is shown.
		Service.Get<rot.main.telvodexager.GameStaticData>().currentFeatureTracking = Reasons.SHOP_CRUSADE;
		NGUITools.SetActive(gameObject, true);
	}	

	public void UpdateData (bool isRefresh)
	{
		container.UpdateData (isRefresh);
	}

	void RefreshTime ()
	{
		lb_note.text = string.Format (Localization.Get ("SHOP_ARENA_NOTE"),Utils.GetNextDayTime2());
	}
	
	/// <summary>
	/// Rebuilds the note text every frame so the displayed time stays current.
	/// </summary>
	void Update ()
	{
		RefreshTime();
	}
}
