/*
 * Main hub screen: wires the navigation buttons, shows or hides event and shop buttons based on
 * current feature and event state, and keeps the team models and theme texture in step with user
 * data. It observes team changes, which queue a model rebuild (ClearModels then Init), and
 * main-theme changes, which reload the theme texture. On enables after the first,
 * InitAtlasAndSound loads atlases and the theme. While the screen is visible it also runs
 * CheckPopup, which refreshes button visibility, blocks input briefly before the reward and
 * tutorial check, and repositions the button tables a frame later. The Android back key asks to
 * confirm exit when this screen is on top.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.giftbox;
using rot.main.guild;
using rot.main.halloween;
using rot.main.hopscotchX;
using rot.main.releaseNewHero;
using rot.tools.gameEvent;
using rot.battle.HUD;

namespace rot.main.view
{
	public class MainScreenView : AbsMainScreenView, Observer<UserData>, Observer<UserTeam>
	{
		public ButtonView scenarioBtn;
		public ButtonView teamBtn;
		public ButtonView battleBtn;
		public ButtonView missionBtn;
		public ButtonView friendBtn;
		public ButtonView btn_guild;
		public ButtonView bookBtn;
		//Shop
		public ButtonView btn_shopSecret;
		public ButtonView btn_shopHeroes;
		public ButtonView btn_shopResources;
		public ButtonView btn_item;
		public ButtonView btn_event;
		public ButtonView btn_specialTreasure;
		public ButtonView btn_mainQuest;
		public ButtonView btn_topup;
		public ButtonView btn_wheel;
		public ButtonView btn_releaseNewHero;
		public ButtonView btn_vipGift;
		public ButtonView btn_hopscotchX;
		public ButtonView btn_halloween;
		public ButtonView btn_webEvent;
		public ButtonView btn_TOAK;
		public ButtonView btn_ranking;
		public ButtonView btn_message;
		public ButtonView btn_book;
		
		public GameObject highlight;
		public GameObject specialTreasureFx;
		
		public UITable leftTable;
		public UITable bottomTable;
		public UITable rightTable;
		public UITable campaignTable;

		public UISprite sp_navigator;
		public GameObject btn_navigator;
		public TweenPosition tweenLeftPanel;

		/// <summary>
		/// Cleared by InitAtlasAndSound; while still true, onEnable skips that call.
		/// </summary>
		public bool isFistTime = true;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_navigator).onClick += ClickNavigator;
			// Each update type is registered separately, keyed by the enum's hash code, and
			// UpdateObserver compares against the same hash codes.
			Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
			Service.Get<UserTeam>().AddObserver(this, UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode());
			Service.Get<UserData>().AddObserver(this, UpdateType.MAIN_THEME.GetHashCode());

			Service.Get<SignalManager>().InjectMainScreenSignal.Dispatch(this);
			// Applies the saved graphics level, falling back to HIGH when none is stored.
			ChangeGraphics((GraphicsLevel)PlayerPrefsX.GetInt("graphicsSetting", (int)GraphicsLevel.HIGH));

			// The left panel starts at its tween's end position with the arrow flipped vertically,
			// so the first navigator click takes the non-Nothing branch and plays the tween back.
			sp_navigator.flip = UIBasicSprite.Flip.Vertically;
			tweenLeftPanel.transform.localPosition = tweenLeftPanel.to;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			Service.Get<UserTeam>().RemoveObserver(this);
			Service.Get<UserData>().RemoveObserver(this);
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			NGUITools.SetActive(bg, false);
			Service.Get<GameStaticData>().isFirstTimeShowMainSinceLogin = false;
		}

		protected override void onEnable()
		{
			base.onEnable();
			// Besides the first-time check, each enable clears the current dungeon and resets the
			// mode to normal.
			if (!isFistTime)
				InitAtlasAndSound();

			Service.Get<DungeonData>().CurrentDungeon = null;
			Service.Get<GameStaticData>().dungeonMode = DungeonMode.NORMAL;
		}
		
		private void ClickNavigator(GameObject o)
		{
			// From Nothing it flips horizontally and plays the panel tween forward; from any other
			// flip it resets to Nothing and plays the tween in reverse.
			if (sp_navigator.flip == UIBasicSprite.Flip.Nothing)
			{
				sp_navigator.flip = UIBasicSprite.Flip.Horizontally;
				tweenLeftPanel.PlayForward();
			}
			else
			{
				sp_navigator.flip = UIBasicSprite.Flip.Nothing;
				tweenLeftPanel.PlayReverse();
			}
		}

		IEnumerator RepositionTable()
		{
			// Waits one frame so the button activation changes made in CheckPopup are in place
			// before the tables lay out again.
			yield return null;
			leftTable.Reposition();
			bottomTable.Reposition();
			rightTable.Reposition();
			campaignTable.Reposition();
		}

		public void InitAtlasAndSound()
		{
			// Music and popup checks run only while the screen is active; atlases, theme and hero
			// icon atlases load either way.
			if (NGUITools.GetActive(gameObject))				
			{
				SoundManager.Get().playMusic(MusicScene.MAIN);
				CheckPopup();
			}
			InitAtlas();
			UpdateMainTheme();
			Utils.LoadAllHeroIconAtlas();
			isFistTime = false;
		}
		
		public void CheckPopup()
		{
			Utils.ActiveModelPreviewCamera(ModelCameraType.MainScene, true);
			NGUITools.SetActiveSelf(btn_guild.gameObject, IsUnLockGuildFeature());

			CheckMainQuest();
			CheckEventGIftBox();
			CheckReleaseNewHeroEvent();
			CheckHopscotchXEvent();
			CheckHalloweenEvent();
			DispatchEvent();
			DisplaySecretShop();
			CheckShowChestShop();
			CheckShowResourcesShop();
			CheckShowTopup();
			CheckShowWebEvent();
			RotCoroutiner.StartCoroutine(RepositionTable());
		}
		
		public override void Show()
		{
			base.Show();
		}
		
		private void CheckMainQuest()
		{
			// The main quest button appears only after the tutorial trigger scenario has been
			// cleared.
			bool isActive = Service.Get<WorldMapData>().IsClearedScenario(TutorialManager.MAP_1_1_TRIGGER, Service.Get<ConfigManager>().GetDungeonConfig());
			NGUITools.SetActiveSelf(btn_mainQuest.gameObject, isActive);
		}
		
		private void CheckEventGIftBox()
		{
			var enable = Service.Get<ConfigManager>().GetConstantConfig().enableSpecialTreasure;
			var isNotBought = !Service.Get<GiftBoxEventTelvoDexager>().HasBoughtOneTreasurePack();
			NGUITools.SetActiveSelf(btn_specialTreasure.gameObject, enable);
			// The effect appears only when the feature is enabled and no treasure pack has been
			// bought yet.
			NGUITools.SetActiveSelf(specialTreasureFx, enable && isNotBought);
		}
		
		private void CheckReleaseNewHeroEvent()
		{
			// The table holding the button is repositioned right after the toggle so its gap
			// closes; RepositionTable does all four tables again a frame later.
			var table = NGUITools.FindInParents<UITable>(btn_releaseNewHero.gameObject);
			NGUITools.SetActiveSelf(btn_releaseNewHero.gameObject, Service.Get<ReleaseNewHeroTelvoDexager>().IsEnableEvent());
			table.Reposition();
		}

		private void CheckShowChestShop()
		{
			NGUITools.SetActive(btn_shopHeroes.gameObject, true);
		}

		private void CheckHopscotchXEvent()
		{
			var table = NGUITools.FindInParents<UITable>(btn_hopscotchX.gameObject);
			NGUITools.SetActiveSelf(btn_hopscotchX.gameObject, Service.Get<HopscotchXTelvoDexager>().IsEnable());
			table.Reposition();
		}

		private void CheckHalloweenEvent()
		{
			var table = NGUITools.FindInParents<UITable>(btn_halloween.gameObject);
			NGUITools.SetActiveSelf(btn_halloween.gameObject, Service.Get<HalloweenTelvoDexager>().IsEnable());
			table.Reposition();
		}

		private void CheckShowResourcesShop()
		{
			NGUITools.SetActive(btn_shopResources.gameObject, true);
		}

		private void CheckShowTopup()
		{
			var isFirstTopupAvailable = Service.Get<UserData>().eventData.firstTopUpData.IsFirstTopupAvailable();
			NGUITools.SetActive(btn_topup.gameObject, isFirstTopupAvailable);
			// Relies on the topup button's direct parent carrying a UITable.
			btn_topup.transform.parent.GetComponent<UITable>().Reposition();
		}

		private void CheckShowWebEvent()
		{
			// The web event button appears only when bingo event info exists.
			var isEventBingoAvailable = GameEventTool.GetEventInfo(GameEventType.Bingo) != null;
			NGUITools.SetActive(btn_webEvent.gameObject, isEventBingoAvailable);
		}

		private void DispatchEvent()
		{
			RotCoroutiner.StartCoroutine(Delay());
		}
		
		/// <summary>
		/// Blocks input for 0.1 seconds, then runs the reward-popup and tutorial check only if the
		/// screen is still active, since it may have been hidden during the wait.
		/// </summary>
		private IEnumerator Delay()
		{
			//prevent player from spamming button when delay
			Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
			yield return new WaitForSeconds(0.1f);
			Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
			if (NGUITools.GetActive(gameObject))
			{
				Service.Get<SignalManager>().checkRewardPopupAndDispatchTutorialSignal.Dispatch(SceneType.MAIN, TutorialKey.ONSHOW_MAIN);
			}
		}

		private void ClearModels()
		{
			for(int i = 0; i < modelParents.Length; i++)
			{
				Transform trans = modelParents[i].transform;
				// Destroy only removes objects at the end of the frame, so childCount and the
				// indices stay fixed during this loop. Children named shadow or pivot are kept;
				// ChangeGraphics looks up shadow by name.
				for(int j = 0; j < trans.childCount; j++)
				{
					string name = trans.GetChild(j).name;
					if(name != "shadow" && name != "pivot")
					{
						Destroy(trans.GetChild(j).gameObject);
					}
				}
			}
		}

		public void UpdateObserver (UserTeam subcriber, int type)
		{
			// The rebuild is queued under the update type instead of running at once; ClearModels
			// goes first so Init does not stack new models on top of the old ones.
			if(type == UpdateType.TEAM_DATA.GetHashCode() || type == UpdateType.CHANGE_SCENARIO_TEAM.GetHashCode() )
			{
				Service.Get<NotifyObserverQueue>().AddQueue(type, delegate {
					ClearModels();
					Init();
				});				
			}
		}

		public override void Hide ()
		{
			base.Hide ();
			// Model slots sit outside the popup's own visibility handling, so each slot is
			// switched off as well.
			for(int i = 0; i < modelParents.Length; i++)
			{
				modelParents[i].SetActive(false);
			}
		}

		public override DungeonTeamTelvoDexager GetDungeonTeamTelvoDexager()
		{
			return Service.Get<DungeonTeamTelvoDexager>();
		}

		public void ChangeGraphics(GraphicsLevel gLevel)
		{
			for(int i = 0; i < modelParents.Length; i++)
			{
				// Each model slot needs a child named shadow: it is shown below HIGH and hidden at
				// HIGH or above.
				Transform hideObject = modelParents[i].transform.FindChild("shadow");
				hideObject.gameObject.SetActive(gLevel >= GraphicsLevel.HIGH ? false : true);
			}
		}

		private void DisplaySecretShop()
		{
			// The shop is open if it is always available or if open time plus duration is still
			// later than current UTC time; opened at 1000 with duration 3600, it stays visible
			// until 4600.
			bool isAvalable = Utils.IsSecretShopAlwaysAvailable() || (Service.Get<ShopGeneralData>().GetSecretShopOpenTime() + Service.Get<ConfigManager>().GetConstantConfig().secretShopDuration > Utils.GetCurrentTimeUTC());
			if (isAvalable)
			{
				btn_shopSecret.SetActive(true);
				btn_shopSecret.transform.parent.GetComponent<UITable>().Reposition();
			}
			else
			{
				btn_shopSecret.SetActive(false);
				btn_shopSecret.transform.parent.GetComponent<UITable>().Reposition();
			}
		}

		/// <summary>
		/// Uses the player's currently selected theme rather than the base class's default theme.
		/// </summary>
		protected override void UpdateMainTheme()
		{
			RotTextureTools.OnGetTextureSuccess loadSuccess = delegate(Texture texture)
				{
					SetMainTheme(texture);
				};

			ThemeInfo currentTheme = Service.Get<SwitchThemeTelvoDexager>().GetCurrentThemeSelectInfo();
			Service.Get<SwitchThemeTelvoDexager>().GetTexture(currentTheme.textureFull, loadSuccess);
		}
		
		protected override bool AutoInitAtlas()
		{
			// Atlas setup is left to InitAtlasAndSound, which calls InitAtlas itself.
			return false;
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack()
		{
			return global::MethodClickAndroidBack.None;
		}

		protected override void OnAndroidBack()
		{
			// Only when this screen is the top popup does the back key offer to quit, and
			// confirming calls Application.Quit.
			if (Service.Get<PopupManager>().IsHighestPopup(this))
			{
				EventDelegate yes = new EventDelegate(() => { Application.Quit(); });
				Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(
					new ConfirmPopupParameter(string.Empty, Localization.Get("Do you want to exit the game"), null
					                          , yes, LocalizationText.NO, LocalizationText.YES));
			}
		}

		public void UpdateObserver(UserData subcriber, int type)
		{
			if(type == UpdateType.MAIN_THEME.GetHashCode())
			{
				UpdateMainTheme();
			}
		}

		private bool IsUnLockGuildFeature()
		{
			bool flag = GuildUtils.IsUnlockGuildFeature();
			return flag;
		}
		
	}
}
