// The gold the next enhance of the main equipment costs, refreshed as the enhance screen updates.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class EnhanceGoldView : View
	{
		public UILabel lb_gold;

		void OnEnable()
		{
			UpdateData();
		}

		// Past the enhance table's end the label keeps its text.
		public void UpdateData()
		{
			EquipmentCollectData equipment = Service.Get<UserCollectData>().GetEquipmentCollectData(Service.Get<EquipmentTelvoDexager>().GetEquipmentMain());
			if (equipment == null) return;
			EquipmentEnhanceStats stats = Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().GetEquipmentEnhanceStats(equipment.enhanceLv, equipment.GetEquipmentData().GetGrade());
			if (stats != null) lb_gold.text = Utils.NumberFormat(stats.gold);
		}
	}
}
