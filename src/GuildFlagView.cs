// A guild flag: its emblem on a cloth of its colour; id is the flag shown.
using rot.main.guild;
using UnityEngine;

public class GuildFlagView : MonoBehaviour
{
	public UISprite emblem;
	public UISprite cloth;
	public int id;

	public void Show(int flagId, GuildFlagColorType color)
	{
		id = flagId;
		emblem.spriteName = "guild_flag_" + flagId;
		cloth.spriteName = "guild_flag_" + color;
	}
}
