/*
 * Logs the room the client has joined and does nothing else with it.
 */
using Sfs2X.Entities;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using UnityEngine;

public class OnRoomJoinCommand : Command
{
	[Inject]
	public Room room { get; set; }

	public OnRoomJoinCommand() { }

	public override void Execute()
	{
		DLog.Log("OnRoomJoinCommand, room joined: " + room);
	}
}
