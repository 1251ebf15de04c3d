// What a shop popup shows: title, products, the signal their purchase replies reach, and the resource bar.
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using rot.config;

namespace rot.main.view
{
	public class ShowArenaShopParameter
	{
		public string tittle;
		public ShopItemProductInfo[] items;
		public Signal<ISFSObject> buyResponse;
		public UpdateType[] resources;
	}
}
