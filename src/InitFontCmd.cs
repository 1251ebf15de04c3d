/*
 * A command whose Replace helper loads an NGUI UIFont from Resources and asks the current
 * language's font config for its mapped font.
 */
using strange.extensions.command.impl;

public class InitFontCmd : Command
{
	public 	InitFontCmd ()
	{}

	public override void Execute() 
	{
	}

	private void Replace(string path)
	{
		LanguageType languageType = rot.utils.Utils.GetCurrentLanguageType();
		AbsFontConfig fontConfig = rot.utils.Utils.GetFontConfig(languageType);
		
		UIFont font = UnityEngine.Resources.Load<UIFont>(path);
		
		if (font != null) {
			MapFontData data = fontConfig.GetFontDynamicWithLanguage(font);
			
			// A name check means a replacement is set only when the mapped font differs, so a font
			// is never made its own replacement.
			if (font.name != data.font.name) {
				font.replacement = data.font;
			}
		}
	}
}
