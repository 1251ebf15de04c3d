// Holds a battle entity's hero data, the stats it fights with, and the view that draws and animates its model.
using Artemis.Interface;
using rot.main.components;
using UnityEngine;

public class CharacterMediatorComponent : IComponent
{
	public HeroData heroData;
	public EntityAbilities abilities;
	CharacterView view;

	public CharacterMediatorComponent(HeroData heroData, CharacterView view)
	{
		this.heroData = heroData;
		this.view = view;
	}

	// The entity's root object; the model hangs under it.
	public GameObject GetGameObject()
	{
		return view.gameObject;
	}

	public GameObject GetCharacterObject()
	{
		return view.GetCharacterObject();
	}

	public void SetRotation(Vector3 forward)
	{
		view.gameObject.transform.forward = forward;
	}

	public void SetDieAnim()
	{
		view.SetDieAnim();
	}

	public void AttachChatacterAura(string auraEffectPath)
	{
		view.AttachCharacterAura(auraEffectPath);
	}

	public void DestroyGameObject()
	{
		view.DestroyGameObject();
	}
}
