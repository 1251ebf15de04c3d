/*
 * Maps a product type name to the group string the shops branch on.
 */
namespace rot.config
{
	public class ShopProductType
	{
		public string name
		{
			get; set;
		}

		public string group
		{
			get; set;
		}
	}
}
