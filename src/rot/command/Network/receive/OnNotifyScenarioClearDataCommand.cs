/*
 * Stores scenario clear event data. The nested scenarioClearData object is converted to JSON and
 * mapped by LitJson onto ScenarioClearData. The result replaces the value held in the user's event
 * data and is then logged.
 */
using Assets.Scripts.net.model.userdata;
using LitJson;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyScenarioClearDataCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("notify scenario clear data", obj);

            ScenarioClearData scenarioClearData = JsonMapper.ToObject<ScenarioClearData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("scenarioClearData")));

            Service.Get<UserData>().eventData.scenarioClearData = scenarioClearData;
            GameLog.Log("notify scenario clear data", scenarioClearData);
        }
    }
}
