/*
 * A lazily created, single shared holder for a response signal and a cookie, which the secret shop
 * fills just before it sends a reset purchase.
 */
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;

public class WaitResponseShopData {
	
	
	private static WaitResponseShopData _instance;
	public static WaitResponseShopData Instance {
		get {
			if (_instance == null) {
				_instance = new WaitResponseShopData();
			}
			return _instance;
		}
	}
	
	public Signal<ISFSObject> signal; 
	public object cookie;
}
