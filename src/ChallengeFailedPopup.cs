using drataTo.Utils.Core;
using rot.main.telvodexager;

/// <summary>
/// Tells the player the dungeon challenge just failed, naming the dungeon; close goes on with the
/// notice queue.
/// </summary>
public class ChallengeFailedPopup : MainQuestNotiPopup
{
	protected override void ShowData()
	{
		DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
		lb_title.text = Utils.GetMapName(dungeon.mapID);
		lb_description.text = Utils.GetStageName(dungeon.id);
	}
}
