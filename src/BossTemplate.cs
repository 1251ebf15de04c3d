// Builds a dungeon's boss: the enemy tagged "b", whose health the boss bar shows; its spawn tells the battle interface its id.
using Artemis;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class BossTemplate : BaseMonsterTemplate
{
	static Material mat;

	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		base.onBuild(entity, baseHeroTemplateArgs);
		LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
		SetMaterial(entity, mat);
		Service.Get<SignalManager>().addBossIDSignal.Dispatch(entity.Id);
	}

	protected override string GetGroup()
	{
		return "e";
	}

	protected override string GetTag()
	{
		return "b";
	}

	protected override bool IsBoss()
	{
		return true;
	}

	protected override string GetBaseMaterial()
	{
		return "Materials/Ingame/Character/Mat_boss";
	}

	protected override string GetShadowPath()
	{
		return "Prefabs/Shadows/shadow_boss";
	}
}
