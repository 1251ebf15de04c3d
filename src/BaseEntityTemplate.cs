// Builds a battle entity from BaseHeroTemplateArgs: its place, health, avoidance agent, model, HUD and shadow; each template adds its own parts in onBuild and lastSetup.
using Artemis;
using Artemis.Interface;
using rot.main.components;
using rot.main.view;
using UnityEngine;

public abstract class BaseEntityTemplate : IEntityTemplate
{
	const float RADIUS = 0.5f;
	const string MATERIAL_DIR = "Materials/Ingame/Character/";

	protected BaseHeroTemplateArgs args;

	public Entity BuildEntity(Entity entity, EntityWorld entityWorld, params object[] args)
	{
		BaseHeroTemplateArgs a = this.args = (BaseHeroTemplateArgs)args[0];
		entity.Group = GetGroup();
		entity.Tag = GetTag();

		TransformComponent trans = new TransformComponent(a.pos, Vector3.forward, new CircleCollider(RADIUS));
		entity.AddComponent(trans);
		entity.AddComponent(new HealthComponent((float)a.abilities.maxHp));
		entity.AddComponent(new AgentComponent(RADIUS, (float)a.abilities.movSPD));

		CharacterView view = new CharacterView(a.heroData, a.prefab, a.pos, trans.forward, trans);
		entity.AddComponent(new CharacterMediatorComponent(a.heroData, view) { abilities = a.abilities });
		CachingComponent caching = new CachingComponent(view.GetCharacterObject());
		entity.AddComponent(caching);
		entity.AddComponent(new HUDMediatorComponent(CreateHUD(a, caching.GetSpine())));
		ObjectPool.Spawn(GetShadowPath(), view.gameObject.transform);

		onBuild(entity, a);
		lastSetup(entity, a);
		return entity;
	}

	// The unit's HUD hangs under the scene's HUD root and follows the model's spine.
	HUDView CreateHUD(BaseHeroTemplateArgs a, Transform spine)
	{
		HUDConfigInScene config = MonoSingleton<HUDConfigInScene>.instance;
		GameObject hud = ObjectPool.Spawn(config.HUDPrefab, config.HUDRoot);
		UIFollowTarget follow = hud.GetComponent<UIFollowTarget>() ?? hud.AddComponent<UIFollowTarget>();
		follow.target = spine;
		follow.gameCamera = Camera.main;
		HUDView view = hud.GetComponent<HUDView>();
		float maxHp = (float)a.abilities.maxHp;
		view.Initialization(a.heroData, maxHp, maxHp, a.healthBarType, GetGroup() == "a", true);
		return view;
	}

	protected virtual void onBuild(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
	}

	// Runs once onBuild is done.
	protected virtual void lastSetup(Entity entity, BaseHeroTemplateArgs baseHeroTemplateArgs)
	{
	}

	protected abstract string GetGroup();

	protected abstract string GetTag();

	protected virtual string GetShadowPath()
	{
		return "Prefabs/Shadows/shadow_mob";
	}

	protected virtual string GetBaseMaterial()
	{
		return MATERIAL_DIR + "Mat_hero";
	}

	// A hero with a material of its own (the base material's name and the hero id) gets it; any other gets the base material.
	protected string GetIndividualMaterial(int heroID)
	{
		string path = GetBaseMaterial() + "_" + heroID;
		return Resources.Load<Material>(path) != null ? path : GetBaseMaterial();
	}

	// Loads the material into the template's own field, shared by every entity it builds.
	protected void LoadMaterial(ref Material mat, string path)
	{
		mat = Resources.Load<Material>(path);
	}

	protected void SetMaterial(Entity entity, Material mat)
	{
		foreach (Renderer r in entity.GetComponent<CharacterMediatorComponent>().GetCharacterObject().GetComponentsInChildren<Renderer>(true))
			r.material = mat;
	}
}
