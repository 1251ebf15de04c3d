// Reports a first-arena battle's result, battle id and elapsed frames to the server.
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendPvpEndCommand : Command
    {
        [Inject]
        public bool result { get; set; }

        [Inject]
        public string battleId { get; set; }

        [Inject]
        public int elapsedFrames { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendPvpEndRequest(result, battleId, elapsedFrames);
        }
    }
}
