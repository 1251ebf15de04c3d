/*
 * Information popup for a summoning scroll. Show stores the scroll data, and UpdateData fills
 * name, description, icon, gold cost, scroll progress, and a preview of the scroll's minimum hero
 * with stats, skills and 3D model. The shared top model root is shown while the popup is enabled
 * and hidden when it is disabled. Summon opens the confirm popup only when both gold and scrolls
 * suffice; otherwise it shows a tooltip. Details closes the popup and opens a hero preview whose
 * close callback reopens it with the same data.
 */
using UnityEngine;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using rot.config;
using System.Collections.Generic;
using rot.main.mediator;

	public class ScrollSummonInfoPopup : BasePopup
	{
		private const float MODEL_SCALE = 0.7f;

		public UISprite sp_icon;

		public UILabel lb_scrollName;

		public UILabel lb_info;

		public UILabel lb_cost;
		
		public UILabel lb_name;
		
		public UILabel lb_atk;
		
		public UILabel lb_def;
		
		public UILabel lb_hp;
		
		public UILabel lb_atkspd;
		
		public UILabel lb_mobility;
		
		public UILabel lb_crit;
		
		public UISprite sp_star;
		
		public CustomProgressBar progressBar;
		
		public GameObject modelAnchor;

		public GameObject btn_notice;

		public GameObject btn_details;
		
		public GameObject btn_summon;
		
		public GameObject btn_close;
		
		public SelectHeroSkillView[] selectHeroSkillViews;
		
		private CombineScrollCollectData combineScrollCollectData;
		
		/// <summary>
		/// Shared model root fetched once in Awake; this popup toggles it along with its own enable
		/// state.
		/// </summary>
		private GameObject Game_modelRoot;

		protected override void Awake()
		{
			base.Awake();
			Game_modelRoot = Service.Get<GameStaticData>().GetTopModel();
			UIEventListener.Get(btn_close).onClick += Hide;
			UIEventListener.Get(btn_details).onClick += Details;
			UIEventListener.Get(btn_summon).onClick += Summon;
			UIEventListener.Get(btn_notice).onClick += Notice;
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			// Runs on every disable, including through Hide, so the shared model never stays
			// visible after the popup closes.
			NGUITools.SetActiveSelf(Game_modelRoot, false);
		}
		
		protected override void onEnable()
		{
			base.onEnable();
			NGUITools.SetActiveSelf(Game_modelRoot, true);
		}

		public void Show(CombineScrollCollectData combineScrollCollectData)
		{
			NGUITools.SetActive(gameObject, true);
			this.combineScrollCollectData = combineScrollCollectData;
			UpdateData();
		}
		
		private void UpdateData() {
			// Preview hero is built from the lowest hero the scroll can summon, with a fixed
			// second argument of 30.
			HeroData hData = new HeroData(InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID),30);
			lb_scrollName.text = Utils.GetScrollShortName(combineScrollCollectData.ID);
			lb_info.text = Utils.GetScrollDescription(combineScrollCollectData.ID);
			sp_icon.spriteName = Utils.GetScrollIcon(combineScrollCollectData.ID, sp_icon);
			// Cost and required scroll count both come from the requirement row for the scroll's
			// minimum grade; each call repeats the config lookup.
			lb_cost.text = Utils.NumberFormat(GetScrollSummonRequire().requiredGold);
			progressBar.SetCurValue(combineScrollCollectData.quantity);
			progressBar.SetMaxValue(GetScrollSummonRequire().requiredScrolls);
			btn_summon.GetComponent<UISprite>().spriteName = IsAvailableSummon() ? "btn_3_active" : "btn_3_disable";

			lb_name.text = Utils.GetHeroFullName(hData);
			sp_star.spriteName = Utils.GetHeroStarSpriteName(hData);
			sp_star.MakePixelPerfect();
			EntityAbilities abs = hData.GetAbilitiesOfEquipments();
			EntityAbilities absp = hData.GetAbilitiesWithEnchant();
			// Each stat shows the enchant value plus the equipment value, truncated to int.
			// Example: atkPW 120.6 and 15.7 give 136.
			SetAbilitiesText(lb_atk, absp.atkPW, abs.atkPW);
			SetAbilitiesText(lb_def, absp.defPW, abs.defPW);
			SetAbilitiesText(lb_hp, absp.maxHp, abs.maxHp);
			// Speeds are shown times ten. Move speed is truncated per part before adding, so 1.25
			// and 0.37 give 12 + 3 = 15.
			SetAbilitiesText(lb_atkspd, absp.atkSPD * 10f, abs.atkSPD * 10f);
			SetAbilitiesText(lb_mobility, (int)(absp.movSPD * 10f), (int)(abs.movSPD * 10f));
			SetAbilitiesText(lb_crit, absp.criC, abs.criC, "%");
			
			// Needs at least four skill views in the inspector array, one each for primary,
			// active, passive and support.
			selectHeroSkillViews[0].Show(hData.HeroPrimarySkill3,hData.PrimarySkillLevel);
			selectHeroSkillViews[1].Show(hData.HeroActiveSkill ,hData.ActiveSkillLevel);
			selectHeroSkillViews[2].Show(hData.HeroPassiveSkill ,hData.PassiveSkillLevel);
			selectHeroSkillViews[3].Show(hData.HeroSupportSkillData,hData.heroID);

			Utils.LoadModelReview(hData, modelAnchor, Game_modelRoot, new ModelPreviewCollider(), MODEL_SCALE, false);
		}

		private void SetAbilitiesText(UILabel label, double value, double addvalue, string extra = "")
		{
			string color = ScriptableObjectData.textColorTools.bonusStatsColor.GetColor();
			// The color tag is opened with no closing tag, so the color applies to the whole label
			// text.
			label.text = "[" + color + "]" + ((int)(value + addvalue)).ToString() + extra;
		}

		private void Summon(GameObject o){
			if (IsAvailableSummon()) {
				Service.Get<SignalManager>().showScrollSummonConfirmPopupSignal.Dispatch(combineScrollCollectData);
			} else {
				string text = string.Empty;
				Vector3 postion = new Vector3(20, 30);
				// Gold is checked first, so when both gold and scrolls are short, the gold message
				// is shown.
				if(!IsEnoughGold()){
					text = LocalizationText.DONT_HAVE_ENOUGH_GOLD;
				} else {
					text = LocalizationText.DONT_HAVE_ENOUGH_SCROLL;
				}

				Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(text, postion));
			}
		}

		private bool IsAvailableSummon() {
			return IsEnoughGold () && IsEnoughScroll ();
		}

		private bool IsEnoughScroll() {
			return InventoryTools.ScrollAvailableSummon (combineScrollCollectData);
		}
		
		private bool IsEnoughGold() {
			UserData userData = Service.Get<UserData> ();
			// Gold exactly equal to the requirement is enough.
			return userData.gold >= GetScrollSummonRequire ().requiredGold;
		}

		private ScrollSummoningRequire GetScrollSummonRequire(){
			// The requirement row is chosen by the scroll's minimum grade, not by its ID.
			int grade = InventoryTools.CombineScrollMinGrade (combineScrollCollectData);
			ScrollSummoningConfig scrollSummoningConfig = Service.Get<ConfigManager> ().GetScrollSummoningConfig();
			ScrollSummoningRequire scrollSummoningRequire = scrollSummoningConfig.GetScrollSummoningRequire (grade);
			return scrollSummoningRequire;
		}

		private void Hide(GameObject o){
			Hide();
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack(){
			return global::MethodClickAndroidBack.Close;
		}

		private void Notice(GameObject o){
			Service.Get<SignalManager>().showScrollPlacePopupSignal.Dispatch(combineScrollCollectData.ID);
		}

		private void Details(GameObject o) {
			Hide(o);
			// Reopens this popup with the same scroll data when the hero preview closes, which
			// also re-runs UpdateData.
			EventDelegate onClose = new EventDelegate(delegate {  
				Show(combineScrollCollectData);
			});
			Service.Get<SignalManager>().showHeroPreviewInBookPopupSignal.Dispatch(new List<ICollectData>(), InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), onClose);
		}

		private void ShowActiveSkillnfo(GameObject o){
			PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.ACTIVE, InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), o);
		}
		
		private void ShowPassiveSkillInfo(GameObject o){
		   PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.PASSIVE, InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), o);
		}

		private void ShowSupportedSkillInfo(GameObject o){
			PopupTools.DispatchShowSkillInfo(SKillBaseInfoType.SUPPORT, InventoryTools.ScrollSummonMinHero(combineScrollCollectData.ID), o);
		}

	}
