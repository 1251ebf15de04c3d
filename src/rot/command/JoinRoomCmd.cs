/*
 * Asks the injected ROTConnector to join a room through DoJoinRoom.
 */
using strange.extensions.command.impl;
using rot.net;

namespace rot.command
{
	public class JoinRoomCmd : Command
	{
		public JoinRoomCmd ()
		{
		}
		
		[Inject]
		public ROTConnector connector { get;set;}

		public override void Execute()
		{
			connector.DoJoinRoom();
		}
	}
}
