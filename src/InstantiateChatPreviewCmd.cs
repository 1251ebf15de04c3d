/*
 * A Strange command that receives an injected anchor GameObject.
 */
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.telvodexager;

class InstantiateChatPreviewCmd : Command
{
	public InstantiateChatPreviewCmd ()
	{
	}
	
	[Inject]
	public GameObject anchor { get; set; }
	
	public override void Execute ()
	{
	}
}
