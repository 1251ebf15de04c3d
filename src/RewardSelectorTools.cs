// Rewards a selector offers: their ids as numbers, and as cards of the selector's inventory.
using System.Text;
using rot.config;
using rot.net.model;

public static class RewardSelectorTools
{
	// The digits of the id ("reward_12" gives 12); 0 when it has none.
	public static int ConvertRewardIdToInt(string id)
	{
		StringBuilder digits = new StringBuilder();
		foreach (char c in id ?? string.Empty)
			if (char.IsDigit(c)) digits.Append(c);
		int value;
		return int.TryParse(digits.ToString(), out value) ? value : 0;
	}

	// null for no reward or one of no known kind.
	public static ResourceCollectData ConvertResourceInfoToCollectData(RewardSelectorRewardInfo reward)
	{
		return reward == null ? null : ConvertResourceInfoToCollectData(reward, reward.convertedId);
	}

	public static ResourceCollectData ConvertResourceInfoToCollectData(RewardSelectorRewardInfo reward, int collectId)
	{
		if (reward == null || reward.itemType == ItemInfo.Type.Undefined) return null;
		ResourceCollectData card = new ResourceCollectData();
		card.collectID = collectId;
		card.ID = reward.configId;
		card.type = reward.itemType;
		card.quantity = reward.quantity;
		return card;
	}
}
