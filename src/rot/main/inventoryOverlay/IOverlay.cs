// Something an inventory card lays over itself each time it shows an item.
namespace rot.main.inventoryOverlay
{
	public interface IOverlay
	{
		void Show();
	}
}
