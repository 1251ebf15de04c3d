/*
 * Loads the Config/Localization CSV text asset from Resources into Localization, with the merge
 * flag set to false.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class InitLocalizationCmd : Command
{
	private const string ENGLISH = "English";
	private const string VIETNAM = "Vietnam";
		
	public InitLocalizationCmd ()
	{
	}

	public override void Execute () {
		TextAsset text = Resources.Load<TextAsset>("Config/Localization");
		Localization.LoadCSV(text, false);
	}
}
