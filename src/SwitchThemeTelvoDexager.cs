// The main screen's theme: the one the player picked (the first in the config until then) and its art.
using System.Collections.Generic;
using drataTo.Utils.Core;

public class SwitchThemeTelvoDexager
{
	// 0 until the player picks a theme.
	public int currentThemeId;

	public SwitchThemeTelvoDexager()
	{
		Service.Set(this);
	}

	public ThemeInfo GetCurrentThemeSelectInfo()
	{
		ThemeInfo theme;
		return Themes().TryGetValue(currentThemeId.ToString(), out theme) ? theme : DefaultTheme();
	}

	public void GetDefaultThemeTextureFull(RotTextureTools.OnGetTextureSuccess success)
	{
		GetTexture(DefaultTheme().textureFull, success);
	}

	public void GetTexture(string path, RotTextureTools.OnGetTextureSuccess success)
	{
		Service.Get<RotTextureTools>().GetTexture(path, success);
	}

	// The theme with the lowest id.
	ThemeInfo DefaultTheme()
	{
		ThemeInfo first = null;
		foreach (ThemeInfo theme in Themes().Values)
			if (first == null || theme.id < first.id) first = theme;
		return first;
	}

	static Dictionary<string, ThemeInfo> Themes()
	{
		return Service.Get<ConfigManager>().GetSwitchThemeConfig().themes;
	}
}
