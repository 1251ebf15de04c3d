// The guild: where the player is (main screen, guild town, guild map), when guilds open, the
// guild flags, and the objects of the guild town scene.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.guild
{
	public static class GuildUtils
	{
		// The player level at which guilds open.
		public const int GUILD_UNLOCK_LEVEL = 10;
		const string FLAG_PREFAB = "GUIPrefabs/Guild/GuildFlag";

		static readonly Dictionary<GameObjectContainerType, GameObject> homeTownContainers = new Dictionary<GameObjectContainerType, GameObject>();

		static SceneType Scene()
		{
			return Service.Get<GameStaticData>().currentScene;
		}

		public static bool IsInMainScreen()
		{
			return Scene() == SceneType.MAIN;
		}

		public static bool IsInGuildHomeTown()
		{
			return Scene() == SceneType.GUILD_HOME_TOWN;
		}

		public static bool IsInGuildScene()
		{
			return Scene() == SceneType.GUILD_HOME_TOWN || Scene() == SceneType.GUILD_MAP;
		}

		public static bool IsUnlockGuildFeature()
		{
			return Service.Get<UserData>().GetLevel() >= GUILD_UNLOCK_LEVEL;
		}

		// The flag a guild may fly: the id when the flag config has it, else the config's first flag.
		public static int GetGuildFlagInfo(int flagId)
		{
			List<int> flags = Service.Get<ConfigManager>().GetGuildFlagConfig().listFlagId;
			return flags.Contains(flagId) || flags.Count == 0 ? flagId : flags[0];
		}

		public static GameObject SpawnFlag(GameObject parent, Vector3 scale)
		{
			GameObject flag = NGUITools.AddChild(parent, Resources.Load<GameObject>(FLAG_PREFAB));
			flag.transform.localScale = scale;
			return flag;
		}

		public static void SaveGuildHomeTown3dObjectContainer(GameObjectContainerType type, GameObject container)
		{
			homeTownContainers[type] = container;
		}
	}
}
