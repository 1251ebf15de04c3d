// The first main quest: its opening dialog is played once, before the player has done any quest.
using drataTo.Utils.Core;
using rot.config;

public static class MainQuestTools
{
	// The dialog ids of the current quest while no quest is done and its notice was not shown yet
	// (null otherwise); hasCheat: the tutorial cheat, which shows the notice anyway. markShown false
	// only asks, as the notice queue does before the notice itself runs.
	public static int[] IsShowFirstMainQuestNotify(ref bool hasCheat, bool markShown = true)
	{
		UserData user = Service.Get<UserData>();
		hasCheat = ScriptableObjectData.tutorialConfig != null && ScriptableObjectData.tutorialConfig.enableCheat;
		string shownKey = "firstMainQuestNotify" + user.userId;
		if (user.mainQuestData == null || user.mainQuestData.completedQuests.Length > 0 || PlayerPrefsX.GetBool(shownKey, false)) return null;
		MainQuestStats quest = Service.Get<ConfigManager>().GetMainQuestConfig().GetMainQuest(user.mainQuestData.currentQuest);
		if (quest == null) return null;
		if (markShown) PlayerPrefsX.SetBool(shownKey, true);
		return quest.conversationIds;
	}
}
