/*
 * One entry in the sort drop-down. Show labels it with the comparer's localized name and stores
 * the comparer, and a click dispatches changeInventorySortingTabsignal with that comparer for the
 * sorting panel.
 */
using rot.main.signals;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.sort
{
	public class InventorySortingSelectionView : MonoBehaviour
	{

		private GroupComparer groupComparer;
		public UILabel lb_title;

		void Awake()
		{
			UIEventListener.Get(gameObject).onClick += Select;
		}

		public void Show(GroupComparer groupComparer)
		{
			lb_title.text = Localization.Get(groupComparer.localizeKey);
			this.groupComparer = groupComparer;
			NGUITools.SetActive(gameObject, true);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		void Select(GameObject o)
		{
			Service.Get<SignalManager>().changeInventorySortingTabsignal.Dispatch(groupComparer);
		}
	}
}
