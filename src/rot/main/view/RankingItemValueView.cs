// The value a top player is ranked by on one board (power, level, ...); it shows only on its own board.
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.view
{
	public class RankingItemValueView : MonoBehaviour
	{
		public RankingTabType type;
		public UILabel lb_value;

		public void Show(RankingBoardItemData data)
		{
			NGUITools.SetActive(gameObject, data.type == type);
			lb_value.text = Utils.NumberFormat(data.value);
		}
	}
}
