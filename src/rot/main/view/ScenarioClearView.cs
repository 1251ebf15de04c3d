/*
 * Shows the scenario clear event: its date range, its remaining days, and one region per
 * configured reward. Each region has a collect button, a go-to-scenario button or a completed
 * mark. The view fills itself one frame after being enabled, and Refresh redraws only the regions.
 * Each region reads the user's received and claimed flags, and gets its requirement and reward
 * specs from config.
 */
using drataTo.Utils.Core;
using System.Collections;
using UnityEngine;
using rot.main.telvodexager;
using rot.tools.gameEvent;
using strange.extensions.signal.impl;

namespace rot.main.view
{
	public class ScenarioClearView : strange.extensions.mediation.impl.View
	{
		public UILabel			lbTime;
		public UILabel			lbRemain;
		public GameObject		container;
		private ScenarioEventRegionView[]	regionViews;

		void Awake ()
		{
			// Inactive children are included. Rewards are assigned by index, so there must be at
			// least as many region views as configured rewards.
			regionViews = container.GetComponentsInChildren<ScenarioEventRegionView>(true);
		}

		void OnEnable ()
		{
			StartCoroutine(Show());
		}

		IEnumerator Show()
		{
			yield return null;
			ShowTitle();
			ShowRewards();
		}

		public void Refresh()
		{
			ShowRewards();
		}

		void ShowTitle()
		{
			// Only the first event info of this type is used, and each from/to string keeps just
			// its text before the first space.
			EventInfo eventInfo = Service.Get<ConfigManager>().GetEventConfig().GetEventInfoByType(GameEventType.ScenarioClear)[0];
			lbTime.text = eventInfo.from.Split(' ')[0] + " - " + eventInfo.to.Split(' ')[0];
			lbRemain.text = Utils.GetEventRemainingDaysString(eventInfo);
		}

		void ShowRewards()
		{
			ScenarioClearInfo[] list = Service.Get<ConfigManager>().GetEventScenarioClearConfig().GetAllRewards();
			for (int i = 0; i < list.Length; i++)
			{
				regionViews[i].Show(list[i]);
			}
		}
	}

	public class ScenarioEventRegionView : MonoBehaviour
	{
		public UISprite			bg;
		public UILabel 			lbName;
		public GameObject 		btnCollect;
		public GameObject 		btnToScenario;
		public GameObject 		completeObj;
		public GameObject 		rewardContainer;
		private ScenarioClearInfo	data;
		private ItemInfoDisplayView[]	rewards;	
	
		// Use this for initialization
		void Awake ()
		{
			UIEventListener.Get(btnCollect).onClick 	+= Collect;
			UIEventListener.Get(btnToScenario).onClick 	+= ToScenario;
			rewards = rewardContainer.GetComponentsInChildren<ItemInfoDisplayView>(true);
		}

	
		public void Show(ScenarioClearInfo data)
		{
			this.data = data;
			// A region with id 0 uses the sprite scenario_1.
			bg.spriteName = "scenario_" + (data.id + 1);
			lbName.text = GetDescString();
			NGUITools.SetActive(completeObj, IsCompleted());
			// Received but unclaimed shows only Collect, and received and claimed shows only the
			// complete mark. Not received shows the scenario button, together with the mark if the
			// region is also claimed.
			NGUITools.SetActive(btnCollect, (IsCollectable()) && (!IsCompleted()));
			NGUITools.SetActive(btnToScenario, (!IsCollectable()));
			ShowRewards();
		}

		bool IsCompleted(){
			return Service.Get<UserData> ().eventData.scenarioClearData.CheckClaimed(data.id);
		}

		bool IsCollectable(){
			return Service.Get<UserData> ().eventData.scenarioClearData.CheckReceived(data.id);
		}
		
		string GetDescString(){
			int dungeonId = Service.Get<ConfigManager>().GetEventScenarioClearConfig().GetRequirementById(data.requirementId).dungeonIdToClear;
			DungeonInfo dungeonInfo = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId);
			MapInfo mapInfo =  Service.Get<ConfigManager>().GetDungeonConfig().GetMap(dungeonInfo.mapID);
			DifficultInfo difficultInfo =  Service.Get<ConfigManager>().GetDungeonConfig().GetDifficult(dungeonInfo.difficult);
			// The chain goes from requirement to dungeon, then to map and difficulty. The dungeon
			// number is the second space-separated word of the dungeon name parsed as an int, so a
			// name like "Stage 3" gives 3.
			return string.Format(LocalizationText.SCENARIO_CLEAR_EVENT_CLEAR_REQUIRE,Utils.GetMapName(mapInfo.id),mapInfo.id,int.Parse(dungeonInfo.name.Split(' ')[1]),Utils.GetDifficultNameFromConfigName(difficultInfo.name));
		}
		
		void ShowRewards()
		{
			ScenarioClearRewardSpecsInfo[] list = Service.Get<ConfigManager>().GetEventScenarioClearConfig().GetRewardSpecsByGroupId(data.rewardSpecsGroupId);
			for (int i = 0; i < rewards.Length; i++)
			{
				if (i < list.Length)
				{
					rot.net.model.ItemInfo itemInfo = new rot.net.model.ItemInfo();
					// Each spec's type string must match an ItemInfo.Type member name exactly,
					// because Enum.Parse is called without ignoring case.
					itemInfo.type = (rot.net.model.ItemInfo.Type) System.Enum.Parse(typeof(rot.net.model.ItemInfo.Type), list[i].type);
					itemInfo.configId = list[i].configId.ToString();
					itemInfo.quantity = list[i].quantity;
					rewards[i].Show(itemInfo);
				}
				else
				{
					rewards[i].Hide();
				}
			}
		}
		
		void ToScenario(GameObject o)
		{
			Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
		}
		void Collect(GameObject o)
		{
			Service.Get<SignalManager>().sendScenarioClearEventClaimRewardSignal.Dispatch(data.id);
		}
	}
}
