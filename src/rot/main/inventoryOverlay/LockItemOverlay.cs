// The lock mask of an inventory card: shown while the card's item is locked.
using drataTo.Utils.Core;
using rot.main.lockFunction;

namespace rot.main.inventoryOverlay
{
	public class LockItemOverlay : IOverlay
	{
		readonly InventoryItemLockedView view;
		readonly ICollectData collectData;

		public LockItemOverlay(InventoryItemLockedView view, ICollectData collectData)
		{
			this.view = view;
			this.collectData = collectData;
		}

		public void Show()
		{
			LockFunctionManager manager = Service.Get<LockFunctionManager>();
			if (manager.Enable && manager.IsLocked(collectData.collectID, collectData.collectType))
			{
				view.Show();
			}
			else
			{
				view.Hide();
			}
		}
	}
}
