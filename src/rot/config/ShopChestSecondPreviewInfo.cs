/*
 * Holds the config ids shown in a chest preview.
 */
namespace rot.config
{
	public class ShopChestSecondPreviewInfo
	{
		public int[] configIds
		{
			get; set;
		}
	}
}
