/*
 * Shows the Halloween shop popup. Awake asks for a resources panel with gem and gold counters and
 * a back callback, and it loads the background texture asynchronously. Show fills the title, hands
 * the items and the buy-response signal to the container, feeds the resources view, and prints the
 * stock of material pumpkinId. Update rewrites the countdown every frame from
 * ReleaseNewHeroTelvoDexager. ShowDetail dispatches a request for the material purchase popup for
 * the same id.
 */
using rot.main.view;
using rot.main.releaseNewHero;
using rot.main.telvodexager;
using drataTo.Utils.Core;

public class HalloweenShopPopup : BasePopup
{
	
	#region Variables

	public UITexture bg;
	public HalloweenShopContainer container;
	public UILabel lb_tittle;
	public UILabel lb_note;
	
	/// <summary>
	/// Set only at the end of InitResourcesPanel. Show uses it, so Awake must run before Show.
	/// </summary>
	UserResourcesView resourcesView;

	public UILabel lb_timeRemain;
	public UILabel lb_pumpkinAmount;
	// pumpkin index
	int pumpkinId = 3;

	#endregion

	#region Monobehavior Functions

	protected override void Awake ()
	{
		base.Awake ();
		
		InitResourcesPanel ();
	}
	
	#endregion

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Back;
	}

	/// <summary>
	/// Rebuilds the time-left text every frame from ReleaseNewHeroTelvoDexager.RemainTime.
	/// </summary>
	void Update()
	{
		lb_timeRemain.text = LocalizationText.TIME_REMAINING + Utils.LongTimeToString(Service.Get<ReleaseNewHeroTelvoDexager>().RemainTime,2,0,false);
	}

	#region Resource Panel

	void InitResourcesPanel ()
	{
		// The back button on the resources panel closes this popup through BackPopup.
		EventDelegate callBack = new EventDelegate( () => BackPopup(null));
		
		var param = new InstantiateUserResourcesPanelParameter (gameObject, new UpdateType[] {UpdateType.GEM, UpdateType.GOLD}, LocalizationText.HALLOWEEN, 
			callBack, UserResourcesLeftCornerType.None);
		
		RotTextureTools.OnGetTextureSuccess callBackGetTexture = (texture) => { bg.mainTexture = texture; };
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, callBackGetTexture);
		
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch (param);

		// Read from the children only after the panel signal is dispatched, so this line must stay
		// after the dispatch.
		resourcesView = GetComponentInChildren<UserResourcesView> ();
	}

	#endregion

	#region PUBLIC		

	public void Show (ShowArenaShopParameter parameter)
	{
		NGUITools.SetActive (gameObject, true);
		lb_tittle.text = parameter.tittle;
		container.Show(parameter.items,parameter.buyResponse);
		
		resourcesView.UpdateTittle (parameter.tittle);
		resourcesView.UpdateResourcesObserver (parameter.resources);

		lb_pumpkinAmount.text = Service.Get<ReleaseNewHeroTelvoDexager>().GetMaterialQuantity(pumpkinId).ToString();
	}

	public void ShowDetail()
	{
		UnityEngine.DLog.Log("ShowDetail", UnityEngine.Color.yellow);
		Service.Get<ReleaseNewHeroSignalManager>().showReleaseNewHeroMaterialPuchasePopupSignal.Dispatch(pumpkinId);
	}

	#endregion
}
