// Summons with the collected scroll of the given id.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendScrollSummoningCommand : Command
    {
        [Inject]
        public int scrollCollectedId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendScrollSummoningRequest(scrollCollectedId);
        }
    }
}
