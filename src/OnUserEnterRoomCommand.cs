/*
 * Logs the user and room of each user-enters-room event, without further handling.
 */
using Sfs2X.Entities;
using strange.extensions.command.impl;
using UnityEngine;

public class OnUserEnterRoomCommand : Command
{
	[Inject]
	public Room room { get; set; }

	[Inject]
	public User user { get; set; }

	public OnUserEnterRoomCommand() { }

	public override void Execute()
	{
		DLog.Log("OnUserEnterRoomCommand, user "+user+" joins room "+room);
	}
}
