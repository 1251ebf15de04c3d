/*
 * Loads the EffectEditorData prefab from Resources, takes its HackToolsForEffector component and
 * passes it to a new EffectPathManager.
 */
using strange.extensions.command.impl;
using UnityEngine;
using rot.effectEditor;

public class InitOverrideEffectCmd : Command
{
	public InitOverrideEffectCmd ()
	{
	}
	
	public override void Execute(){
		GameObject effectEditor = Resources.Load("EffectEditorData") as GameObject;
		// The as-cast gives null when the asset is missing or is not a GameObject, and
		// GetComponent then throws.
		HackToolsForEffector hackEffector = effectEditor.GetComponent<HackToolsForEffector>();
		
		DLog.Log( "hello, initOverridEffect " + hackEffector );
		
		new EffectPathManager( hackEffector );
	}
}
