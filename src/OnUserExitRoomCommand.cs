/*
 * Logs the user and room of each user-exits-room event, without further handling.
 */
using Sfs2X.Entities;
using strange.extensions.command.impl;
using UnityEngine;

public class OnUserExitRoomCommand : Command
{
	[Inject]
	public Room room { get; set; }

	[Inject] 
	public User user { get; set; }

	public OnUserExitRoomCommand() { }

	public override void Execute()
	{
		DLog.Log("OnUserExitRoomCommand, user "+user+" exits room "+room);
	}
}
