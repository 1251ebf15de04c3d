/*
 * Constructs a PopupManager and keeps no reference to it.
 */
using strange.extensions.command.impl;

public class InitPopupBackManagerCmd : Command
{
	public InitPopupBackManagerCmd ()
	{
	}

	public override void Execute() {
		new PopupManager();
	}
}
