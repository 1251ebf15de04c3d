// The team formation widget: the team's formation grid and, beside it, the hero inventory sorted as last saved where the widget shows.
using drataTo.Utils.Core;
using rot.main.sort;
using rot.main.telvodexager;
using rot.main.views.collect;
using UnityEngine;

namespace rot.main.view
{
	public class TeamFormationView : MonoBehaviour
	{
		public TeamFormationEditView editView;
		public AbstractInventoryView inventoryView;
		public InventorySortingPanelView sortingPanel;

		SortingSource source;

		void Awake()
		{
			sortingPanel.Init(inventoryView, inventoryView.gameObject);
		}

		public void SetSource(SortingSource source)
		{
			this.source = source;
		}

		// Shows the team of the formation parameter the popup set.
		public void Show()
		{
			ShowTeamFormationParameter parameter = Service.Get<GameStaticData>().showTeamFormationParameter;
			editView.Show();
			sortingPanel.ChangeRule(new SetupSortingParameter
			{
				source = source,
				collectType = CollectType.HERO,
				inventoryType = InventoryType.TEAM_FORMATION,
				purpose = parameter.teamID,
				rule = parameter.rule
			});
		}
	}
}
