/*
 * Maps the "result" object of a user detail reply into UserData through JSON and routes it by the
 * goal stored in GameStaticData. VISIT fills the visit parameter and fires the visit signal.
 * SHOW_INFO_ARENA converts the data to arena opponent data and shows the arena info popup. Any
 * other goal does nothing with the data.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals.friend;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnReadUserDetailInfoCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public VisitUserSignal visitUserSignal { set; get; }

        public override void Execute()
        {
            rot.net.UserData data;
            data = LitJson.JsonMapper.ToObject<rot.net.UserData>(obj.GetSFSObject("result").ToJson());
            GameLog.NetworkPacketLog("user data: ", obj.GetSFSObject("result"));
            GameLog.NetworkPacketLog(CmdId.READ_USER_DETAIL_INFO.ToString(), obj);
            switch (Service.Get<GameStaticData>().readUserDetailGoal)
            {
                case ReadUserDetailGoal.VISIT:
                    Service.Get<GameStaticData>().visitUserParameter.MapValue(data);
                    visitUserSignal.Dispatch();
                    break;
                case ReadUserDetailGoal.SHOW_INFO_ARENA:
                    Purpose purpose = Purpose.SCENARIO_1;
                    var opponentData = ArenaTools.ConvertArenaOpponentData(purpose, data);
                    Service.Get<SignalManager>().showArenaUserInfoSignal.Dispatch(opponentData);
                    break;
            }
            // The goal is reset to NONE after every reply, so a later reply with no new goal set
            // falls through the switch.
            Service.Get<GameStaticData>().readUserDetailGoal = ReadUserDetailGoal.NONE;
        }
    }
}
