// Starts a second arena battle.
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    /// <summary>
    /// Takes no input and sends a parameterless request; the session id used to end the battle is
    /// not stored here.
    /// </summary>
    public class SendStartSecondArenaBattleCommand : Command
    {
        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendStartSecondArenaBattleRequest();
        }
    }
}
