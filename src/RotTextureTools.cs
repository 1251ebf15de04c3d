// Loads the large textures (backgrounds, banners) from Resources once and hands them out from a cache.
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class RotTextureTools
{
	/// <summary>
	/// The texture passed in is the cached instance, shared with every other caller of the same
	/// path.
	/// </summary>
	public delegate void OnGetTextureSuccess(Texture texture);

	public const string BG_HERO_AND_ITEM = "Textures/bg_hero_and_item";
	public const string BG_BATTLEMENU = "Textures/bg_battlemenu";
	public const string BG_RANK_UP = "Textures/bg_rank_up";
	public const string BG_MESSAGE = "Textures/bg_message";
	public const string BG_VIP_PROMOTION = "Textures/bg_vip_promotion";
	public const string TOPUP_BG = "Textures/topup_bg";
	public const string TOPUP_AVA = "Textures/topup_ava";
	public const string BANNER_TOAK = "Textures/banner_toak";
	public const string BANNER_FREEGEM = "Textures/banner_freegem";
	public const string BANNER_HERO_DRAW_SHOP = "Textures/banner_hero_draw_shop";
	/// <summary>
	/// Each variant is the base path with a suffix, for example Textures/banner_hero_draw_shop_sc.
	/// </summary>
	public const string BANNER_HERO_DRAW_SHOP_SC = BANNER_HERO_DRAW_SHOP + "_sc";
	public const string BANNER_HERO_DRAW_SHOP_TC = BANNER_HERO_DRAW_SHOP + "_tc";
	public const string BANNER_HERO_DRAW_SHOP_TH = BANNER_HERO_DRAW_SHOP + "_th";
	public const string BANNER_ITEM_DRAW_SHOP = "Textures/banner_item_draw_shop";
	public const string BANNER_ITEM_DRAW_SHOP_SC = BANNER_ITEM_DRAW_SHOP + "_sc";
	public const string BANNER_ITEM_DRAW_SHOP_TC = BANNER_ITEM_DRAW_SHOP + "_tc";
	public const string BANNER_ITEM_DRAW_SHOP_TH = BANNER_ITEM_DRAW_SHOP + "_th";
	/// <summary>
	/// Prefixes: the tower id is appended, so tower 3 loads Textures/tod_roof_3.
	/// </summary>
	const string TOD_ROOF = "Textures/tod_roof_";
	const string DEVIL_ICON = "Textures/devil_icon_";

	/// <summary>
	/// Keyed by full path; a path with no texture is stored as null and loaded again on every
	/// request.
	/// </summary>
	readonly Dictionary<string, Texture> cache = new Dictionary<string, Texture>();

	public RotTextureTools()
	{
		Service.Set(this);
	}

	// success gets the texture; fail runs when there is none at the path.
	public void GetTexture(string path, OnGetTextureSuccess success, Action fail = null)
	{
		// Exactly one callback runs, before this returns; either may be null, and then that hit or
		// miss passes silently.
		Texture texture = Load(path);
		if (texture != null) success?.Invoke(texture);
		else fail?.Invoke();
	}

	public Texture GetTodRoofTexture(int towerID)
	{
		return Load(TOD_ROOF + towerID);
	}

	public Texture GetDevilIcon(int towerID)
	{
		return Load(DEVIL_ICON + towerID);
	}

	Texture Load(string path)
	{
		Texture texture;
		// Also reloads when the cached entry is null, which by Unity's null check includes a
		// texture since destroyed or unloaded.
		if (!cache.TryGetValue(path, out texture) || texture == null)
			cache[path] = texture = Resources.Load<Texture>(path);
		return texture;
	}
}
