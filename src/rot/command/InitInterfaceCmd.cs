// Puts the battle interface under the scene's interface root: the mode's panel, its warning mask and member info, and its result screen (which waits hidden for the battle's end).
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	public class InitInterfaceCmd : Command
	{
		public override void Execute()
		{
			GameObject root = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj;
			CreateInterfacePanel(root);
			CreateWarningMask(root);
			CreateMemberInfoContainer(root);
			NGUITools.AddChild(root, Resources.Load(GetResultPrefabPath()) as GameObject);
		}

		protected virtual GameObject CreateInterfacePanel(GameObject root)
		{
			return NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/Interface") as GameObject);
		}

		protected virtual string GetResultPrefabPath()
		{
			return "GUIPrefabs/Result/Result";
		}

		protected virtual void CreateWarningMask(GameObject root)
		{
			NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/WarningMask") as GameObject);
		}

		protected virtual void CreateMemberInfoContainer(GameObject root)
		{
			NGUITools.AddChild(root, Resources.Load("GUIPrefabs/Ingame/MemberInfoContainer") as GameObject);
		}
	}
}
