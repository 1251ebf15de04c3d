/*
 * Formation editor view for the team named in the shared ShowTeamFormationParameter. The base
 * TeamEditView is given the slot objects as click targets, the inventory background as its centre
 * point and the parameter's checkServer flag. Slot cards are read through
 * FormationCardWithOutName. Show refreshes the formation buff cells and then each slot card, and
 * two buttons open the formation info and skill priority popups.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.main.sort;
using drataTo.Utils.Core;

namespace rot.main.view {
	public class TeamFormationEditView: TeamEditView {
		public UIWidget table;
		public UIWidget inventoryBg;

		public GameObject btn_formation;
		public GameObject btn_skillOrder;

		public GameObject[] slot;

		private FormationCellBuffView[] cellBuffViews;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_formation).onClick += ShowFormation;
			UIEventListener.Get(btn_skillOrder).onClick += ShowSkillOrder;
			// Passing true includes inactive children, so buff cells hidden at start are still
			// collected.
			cellBuffViews = table.gameObject.GetComponentsInChildren<FormationCellBuffView>(true);
			UpdateGameObj();
		}

		protected override GameObject[] GameObjectClick()
		{
			return slot;
		}

		/// <summary>
		/// Each clicked object must carry a FormationCardWithOutName, which supplies both the slot
		/// index and the card type.
		/// </summary>
		public override CardViewType GetCardViewType(GameObject o, out int slot)
		{
			FormationCardWithOutName card = o.GetComponent<FormationCardWithOutName>();
			slot = card.slot;
			return card.cardViewType;
		}

		protected override UIWidget GetInventoryCenterPoint()
		{
			return inventoryBg;
		}

		protected override bool CheckServer()
		{
			return Service.Get<GameStaticData>().showTeamFormationParameter.checkServer;
		}

		public void Show()
		{
			UpdateBuff();
			UpdateHero();
		}

		private void UpdateBuff() {
			FormationTools.UpdateBuff(366.875f, 284.75f, cellBuffViews);
		}

		private void UpdateHero() {
			ShowTeamFormationParameter parameter = Service.Get<GameStaticData> ().showTeamFormationParameter;

			UserTeam userTeam = Service.Get<UserTeam> ();
			UserCollectData userCollectData = Service.Get<UserCollectData> ();

			TeamData teamData = userTeam.GetTeamData (parameter.teamID);
			for (int i = 0; i < slot.Length; i++) {
				FormationCardWithOutName card = slot[i].GetComponent<FormationCardWithOutName>();
				
				//Hero
				int heroId = userTeam.GetHeroCollectIdInSlot (parameter.teamID, i);
				// A lock takes precedence: a locked slot shows the lock even if the team holds a
				// hero there, and -1 marks an empty slot.
				bool hasLock = Service.Get<UserData>().IsLock(i);
				if (hasLock) {
					card.Lock();
				} else if (heroId == -1) {
					card.ShowEmpty();
				} else {
					// Skill order is looked up by the same slot index as the hero.
					card.Show(userCollectData.GetHeroCollectData(heroId), teamData.GetSkillOrderWithSlot(i));
				}
			}
		}

		private void ShowFormation(GameObject o)
		{
			Service.Get<SignalManager>().showFormationInfoPopupSignal.Dispatch();
		}

		private void ShowSkillOrder(GameObject o)
		{
			ShowTeamFormationParameter parameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
			TeamData teamData = Service.Get<UserTeam> ().GetTeamData (parameter.teamID);

			Service.Get<SignalManager> ().showSkillPriorityPopupSignal.Dispatch(teamData);
		}
	}
}
