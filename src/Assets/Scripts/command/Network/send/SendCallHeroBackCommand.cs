/*
 * Sends a call-hero-back request to the server through the connector for the injected paper id,
 * which is passed as a string.
 */
using rot.net;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.send
{
    public class SendCallHeroBackCommand : Command
    {
        [Inject]
        public string paperId { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }		

        public override void Execute()
        {
            connector.SendCallHeroBackRequest(this.paperId);
        }
    }
}
