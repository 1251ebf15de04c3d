/*
 * Announces a newly unlocked elite dungeon: the dungeon ID from NewEliteDungeonUnlockData becomes
 * a map ID through the dungeon config, then a map name that is formatted into the error popup's
 * text.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using UnityEngine;

public class ShowNewEliteDungeonUnlockNotiCmd : strange.extensions.command.impl.Command
{
    [Inject]public ShowPopupNotifyParameter parameter{get;set;}
    public ShowNewEliteDungeonUnlockNotiCmd()
    {
    }

    public override void Execute()
    {
        NewEliteDungeonUnlockData unlockData = Service.Get<NewEliteDungeonUnlockData>();
        int unlockDungeon = unlockData.GetNewEliteDungeon();

        int mapId = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(unlockDungeon).mapID;
        string mapName = Utils.GetMapName(mapId);

        // Runs when the popup calls back: it resumes the notify queue through onContinueQueue and
        // only then resets the unlock data.
        var onDone = new EventDelegate(() =>
                {
                    parameter.onContinueQueue.Execute();
                    Service.Get<NewEliteDungeonUnlockData>().Reset();
                });

        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.NEW_ELITE_DUNGEON_UNLOCK, mapName), LocalizationText.OK, onDone, ErrorPopupPriority.DEFAULT));
    }
}
