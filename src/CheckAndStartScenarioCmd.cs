/*
 * Starts the current dungeon battle if the user holds enough dungeon keys. The key cost and the
 * start signal both depend on the dungeon mode. NORMAL uses the normal cost and the battle start
 * signal; any other mode uses the elite cost and the elite start signal. Without enough keys it
 * stops auto-repeat and shows an error popup.
 */
using rot.main.telvodexager;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class CheckAndStartScenarioCmd : Command
{
    #region Override Methods
    public override void Execute()
    {
        UserData userData = Service.Get<UserData>();
        DungeonInfo dungeonData = Service.Get<DungeonData>().CurrentDungeon;
        ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
        // Example: with 3 keys and a cost of 5, the check below fails and the else branch runs.
        int keyUse = (int)dungeonData.mode == (int)DungeonMode.NORMAL ? constantConfig.dungeonKeyRequired : constantConfig.eliteModeKeyRequired;
        if (userData.dungeonKeys >= keyUse)
        {
            SendScenarioBattleStartObject param = new SendScenarioBattleStartObject(Service.Get<DungeonData>().CurrentDungeon.id, Service.Get<SwitchMateTelvoDexager>().GetCurrentSelectMate(), userData.dungeonTeamID);
            if ((int)dungeonData.mode == (int)DungeonMode.NORMAL)
            {
                Service.Get<SignalManager>().sendScenarioBattleStartSignal.Dispatch(param);
            }
            else
            {
                Service.Get<SignalManager>().sendScenarioEliteStartRequestSignal.Dispatch(param);
            }
        }
        else
        {
            Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.DUNGEON_NOT_ENOUGH_KEY, LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
        }

    }
    #endregion
}
