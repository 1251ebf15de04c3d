// Buying back a story dungeon's daily entries: the shop's "ScenarioReset" product of the dungeon
// (or the one for every dungeon, config id 0) says how often a day, the player's purchases how often
// it was bought today.
using drataTo.Utils.Core;
using rot.config;
using rot.net;

public class ScenarioMapTelvoDexager
{
	const string SCENARIO_RESET = "ScenarioReset";

	public ScenarioMapTelvoDexager()
	{
		Service.Set(this);
	}

	public int GetDungeonMaxReset(int dungeonId)
	{
		ResetProductInfo product = ResetProduct(dungeonId);
		return product == null ? 0 : product.maxPurchase;
	}

	public int GetRemainingBuyReset(int dungeonId)
	{
		ResetProductInfo product = ResetProduct(dungeonId);
		if (product == null) return 0;
		int bought = 0;
		foreach (BoughtProductData data in Service.Get<UserData>().shopData.boughtProductDatas)
			if (data.itemId == product.id) bought += data.purchasedCount;
		return System.Math.Max(0, product.maxPurchase - bought);
	}

	static ResetProductInfo ResetProduct(int dungeonId)
	{
		ResetProductInfo forAll = null;
		foreach (ResetProductInfo product in Service.Get<ConfigManager>().GetShopConfig().resetProducts.Values)
		{
			if (product.type != SCENARIO_RESET) continue;
			if (product.configId == dungeonId) return product;
			if (product.configId == 0) forAll = product;
		}
		return forAll;
	}
}
