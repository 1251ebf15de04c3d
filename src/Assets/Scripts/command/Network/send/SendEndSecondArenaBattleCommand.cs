// Ends the second arena battle of the given session with its result.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendEndSecondArenaBattleCommand : Command
    {
        [Inject]
        public string sessionId { get; set; }

        [Inject]
        public bool win { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendEndSecondArenaBattleRequest(sessionId, win);
        }
    }
}
