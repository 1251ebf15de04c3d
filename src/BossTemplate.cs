// Builds a dungeon's boss: the enemy tagged "b", whose health the boss bar shows.
using Artemis;
using UnityEngine;

public class BossTemplate : BaseMonsterTemplate
{
	static Material mat;

	protected override void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
		base.onBuild(entity, baseHeroTemplateArgs);
		LoadMaterial(ref mat, GetIndividualMaterial(baseHeroTemplateArgs.heroData.heroID));
		SetMaterial(entity, mat);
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
