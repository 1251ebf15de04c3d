// Goes on only while the dungeon has entries left today; otherwise says the day's limit is reached.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class ValidateDungeonEnterCountCmd : Command
{
    [Inject]
    public int dungeonId { get; set; }

    [Inject]
    public EventDelegate onValid { get; set; }

    public override void Execute()
    {
        DungeonInfo dungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonId);
        // Compares today's entries (0 when the scenario has no progress entry) with the mode's
        // cap, which is 3 for ELITE and 10 for any other mode. For example, a normal dungeon
        // entered 9 times passes, and at 10 it fails.
        if (Service.Get<WorldMapData>().GetEnterCount(dungeonId) < WorldMapTools.GetClearDungeonMax(dungeon.mode))
        {
            onValid.Execute();
            return;
        }
        // Only ELITE has its own message key; every other mode shares the general one.
        StatusCode reason = dungeon.mode == DungeonMode.ELITE ? StatusCode.MAX_DAILY_ENTER_ELITE_DUNGEON_REACHED : StatusCode.MAX_DAILY_ENTER_DUNGEON_REACHED;
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(reason.ToString()), LocalizationText.OK_UPCASE));
    }
}
