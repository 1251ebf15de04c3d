/*
 * Forwards the injected autoplay request object, unchanged, to the connector's autoplay send call
 * and keeps no state of its own.
 */
using rot.net;
using strange.extensions.command.impl;
using rot.net.model.send;
using Barebones.Networking;

namespace Assets.Scripts.command.Network.send
{
    public class SendAutoplayCommand : Command
	{
		[Inject]
        public SendAutoplay sendAutoplay { get; set; }

        [Inject]
		public ROTConnector connector { get; set; }		

		public override void Execute ()
		{
			this.connector.SendAutoplay (this.sendAutoplay);
		}
	}
}
