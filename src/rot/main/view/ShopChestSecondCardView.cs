/*
 * Base card view that remembers the chest product it was last shown with, so GetProductInfo can
 * return it later.
 */
using rot.config;
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.utils;
using rot.main.telvodexager;

namespace rot.main.view
{
	public class ShopChestSecondCardView : View
	{
		protected ShopChestSecondItemProductInfo productInfo;
		
		/// <summary>
		/// The index is ignored here; overrides can use it.
		/// </summary>
		public virtual void Show(ShopChestSecondItemProductInfo productInfo, int index)
		{
			Show(productInfo); 
		}
		
		public virtual void Show(ShopChestSecondItemProductInfo productInfo)
		{
			this.productInfo = productInfo;
		}
		
		public ShopChestSecondItemProductInfo GetProductInfo()
		{
			return productInfo;
		}
	}
}
