/*
 * Popup for the guild shop. On Awake it requests the shared resources bar for gem, gold and GC,
 * whose exit action steps back one popup, and it loads its background texture through a callback.
 * Show and each frame's Update rewrite the note with the next-day time from Utils, so the text
 * stays current while the popup is open.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;

	public class GuildShopPopup : BasePopup
	{
		public UITexture bg;
		public GuildShopContainer container;
		public UILabel lb_note;

		protected override void Awake()
		{
			base.Awake();
			InitResourcesPanel();
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack()
		{
			return global::MethodClickAndroidBack.Back;
		}

		private void InitResourcesPanel()
		{
			EventDelegate ed = new EventDelegate(
			() => {
				BackPopup(null);
			});

			InstantiateUserResourcesPanelParameter parameter = new InstantiateUserResourcesPanelParameter(
				gameObject, new UpdateType[] { UpdateType.GEM, UpdateType.GOLD, UpdateType.GC }, LocalizationText.SHOP_GUILD, ed, UserResourcesLeftCornerType.None);
			Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(parameter);

			RotTextureTools.OnGetTextureSuccess getTextureSuccess =
				delegate(Texture texture)
			{
				bg.mainTexture = texture;
			};
			// The texture arrives through the callback, so bg keeps its previous texture until the
			// callback runs.
			Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, getTextureSuccess);
		}

		public void Show()
		{
			RefreshTime();
			Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_GUILD;
			NGUITools.SetActive(gameObject, true);
		}

		public void UpdateData(bool isRefresh)
		{
		}

		void RefreshTime()
		{
			lb_note.text = string.Format(Localization.Get("SHOP_ARENA_NOTE"), Utils.GetNextDayTime2());
		}

		void Update()
		{
			RefreshTime();
		}
	}
