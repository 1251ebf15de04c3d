/*
 * Seeds the shared Tools.Random with an NFRandom built from a Unity random seed from 0 to 99.
 */
using System;
using strange.extensions.command.impl;
using UnityEngine;
using rot.utils;

public class InitDratatoRandomCmd : Command
{
	public InitDratatoRandomCmd ()
	{
	}

	public override void Execute() {
		Tools.Random = new NFRandom(UnityEngine.Random.Range(0, 100));
	}			
}
