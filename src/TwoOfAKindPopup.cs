/*
 * Main screen of the two-of-a-kind event. Awake requests the banner and background textures and
 * adds the resource panel. It also instantiates one card view per map item and one reward view per
 * preloaded reward, and these arrays are reused afterwards. Show and Refresh update the progress
 * labels and then the cards. While updating, each matched card marks a preloaded reward by writing
 * its flippedId. When every preloaded reward has a flippedId, the final reward is marked received
 * and the completed object is shown.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.view;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using rot.tools.gameEvent;
using rot.config;

public class TwoOfAKindPopup : BasePopup
{
	public UITexture bannerTexture;
	public UITexture bg;
	public UILabel lbRemainTime;
	public UILabel lbProgress;
	public GameObject btnHelp;
	public GameObject cardContainer;
	public GameObject rewardContainer;
	public GameObject objCompleted;
	public TOAKRewardView finalReward;

	private TOAKCardView[] cardViews;
	private TOAKRewardView[] rewardViews;
	
	protected override void Awake()
	{
		base.Awake();
		
		UIEventListener.Get(btnHelp).onClick += OpenRule;
		
		RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = (Texture texture) => 
		{
			bannerTexture.mainTexture = texture; 
		};
		// The texture is assigned from the callback whenever it is delivered, which may be after
		// Awake has returned.
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BANNER_TOAK, onGetTextureSuccess);
		
		
		RotTextureTools.OnGetTextureSuccess onGetBgSuccess = (Texture texture) => 
		{
			bg.mainTexture = texture;
		};
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, onGetBgSuccess);
		
		InitResourcesPanel();
		InitCards();
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}
	
	private void OpenRule(GameObject o)
	{
		Service.Get<SignalManager>().showTOAKRulePopupSignal.Dispatch();
	}
	
	public void Show()
	{
		NGUITools.SetActive(this.gameObject, true);
		Refresh();
	}
	
	public void Refresh()
	{
		UpdateProgress();
		UpdateCards();
	}
	
	private void InitResourcesPanel()
	{
		// The resource panel's back action closes this popup through BackPopup, matching the Back
		// handling chosen for the Android key.
		EventDelegate back = new EventDelegate( () => {
			BackPopup(null);
		});
		InstantiateUserResourcesPanelParameter param = new InstantiateUserResourcesPanelParameter(gameObject, 
																										new UpdateType[] { UpdateType.GEM, UpdateType.GOLD, UpdateType.CLOVER },
																										LocalizationText.TWO_OF_A_KIND,
																										back,
                                                          UserResourcesLeftCornerType.None);
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(param);
	}
	
	private void InitCards()
	{
		GameObject cardPrefab = Resources.Load("GUIPrefabs/Event/TOAKCardView") as GameObject;
		GameObject rewardPrefab = Resources.Load("GUIPrefabs/Event/TOAKRewardView") as GameObject;
		
		EventTwoOfAKindConfig config = Service.Get<ConfigManager>().GetEventTwoOfAKindConfig();
		TOAKReward[] rewards = config.GetPreloadRewards();
		Map map = Service.Get<UserData>().eventData.twoOfAKindData.map;
		// Add card
		for (int i = 0; i < map.items.Length; ++i)
		{
			// The number of cards is fixed here from the map's item count, and UpdateCards indexes
			// cardViews with the map's current count, so the two counts must agree.
			GameObject obj = NGUITools.AddChild(cardContainer, cardPrefab);
			TOAKCardView view = obj.GetComponent<TOAKCardView>();
		}
		
		// Add reward
		for (int i = 0; i < rewards.Length; ++i)
		{
			GameObject obj = NGUITools.AddChild(rewardContainer, rewardPrefab);
			TOAKRewardView view = obj.GetComponent<TOAKRewardView>();
		}
		
		cardContainer.GetComponent<UITable>().Reposition();
		rewardContainer.GetComponent<UITable>().Reposition();
		
		// The views are read back in hierarchy order, inactive ones included, and UpdateCards
		// pairs that order with item order and reward index.
		cardViews = cardContainer.GetComponentsInChildren<TOAKCardView>(true);
		rewardViews = rewardContainer.GetComponentsInChildren<TOAKRewardView>(true);
	}
	
	private void UpdateCards()
	{
		EventTwoOfAKindConfig config = Service.Get<ConfigManager>().GetEventTwoOfAKindConfig();
		
		TOAKReward[] rewards = config.GetPreloadRewards();
		Map map = Service.Get<UserData>().eventData.twoOfAKindData.map;
		for (int i = 0; i < map.items.Length; i++)
		{
			// Items are looked up by order starting at 1, so card view i shows the item whose
			// order is i + 1; the first view gets order 1.
			MapItem mapItem = map.GetItemByOrder(i + 1);
			cardViews[i].Setup(i, mapItem);
			if (mapItem.matched)
			{
				UpdateRewardStatus(rewards, mapItem);
			}
		}
		
		// This starts true and turns false on any reward with a negative flippedId, so it stays
		// true when there are no preloaded rewards.
		bool isGotFinalReward = true;
		for (int i = 0; i < rewards.Length; i++)
		{
			if (rewards[i].flippedId < 0)
				isGotFinalReward = false;
			rewardViews[i].Show(rewards[i]);
		}

		if (isGotFinalReward)
			config.SetFinalRewardReceived();
		finalReward.Show(config.GetFinalReward());
		NGUITools.SetActive(objCompleted, isGotFinalReward);
	}
	
	private void UpdateProgress()
	{
		EventInfo eventInfo = GameEventTool.GetEventInfo(GameEventType.TwoOfAKind);
		double remainTime = Utils.GetEventRemainingTotalDays(eventInfo);
		// Remaining days are cut to an int, so 2.9 days shows as 2.
		lbRemainTime.text = string.Format(LocalizationText.TOAK_REMAINING_TIME, (int)remainTime);
		TwoOfAKindData data = Service.Get<UserData>().eventData.twoOfAKindData;
		ConstantConfig constConfig = Service.Get<ConfigManager>().GetConstantConfig();
		// The format gets the chances held, the scenarios cleared, the daily maximum times the
		// scenario rate, and the chances still obtainable today. For example, a maximum of 3 per
		// day, a rate of 2 and 1 acquired today give 6 and 2.
		lbProgress.text = string.Format(LocalizationText.TOAK_PROGRESS_CONTENT, data.flipChance, data.GetScenarioClear(),
		                                (constConfig.eventTwoOfAKindMaxFlipChancePerDay * constConfig.eventTwoOfAKindScenarioToFlipChanceRate),
		                                (constConfig.eventTwoOfAKindMaxFlipChancePerDay - data.flipChanceAcquiredToday));
		
	}
	
	/// <summary>
	/// Rewards are scanned in order, and the scan stops at a reward that already holds this flipId.
	/// Otherwise the first unclaimed reward whose id equals the card's rewardId takes the flipId,
	/// so each matched item claims at most one reward.
	/// </summary>
	private void UpdateRewardStatus(TOAKReward[] rewards, MapItem matchedItem)
	{
		EventTwoOfAKindConfig config = Service.Get<ConfigManager>().GetEventTwoOfAKindConfig();
		int rewardId = config.GetCardById(matchedItem.cardId).rewardId;
		for (int i = 0; i < rewards.Length; i++)
		{
			if (rewards[i].flippedId == matchedItem.flipId)
				break;
			if (rewards[i].flippedId < 0 && rewards[i].id == rewardId)
			{
				rewards[i].flippedId = matchedItem.flipId;
				break;
			}
		}
	}
}
