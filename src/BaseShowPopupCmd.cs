// Base of the commands that open a popup: GetInstance builds the popup from its prefab once and reuses it while it is bound.
using rot.main.telvodexager;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

public abstract class BaseShowPopupCmd : Command
{
	// The Resources path of the popup's prefab.
	protected abstract string GetAssetPath();

	// The name the popup is bound under; string.Empty is a name too.
	protected abstract string GetInjectName();

	// The camera the popup goes under: the object named after it; NONE keeps the prefab at the scene root.
	protected virtual PopupCamera GetCamera()
	{
		return PopupCamera.UI_1;
	}

	// Whether the popup's objects take the layer of its camera; popups with their own model layers say no.
	protected virtual bool IsSetChildLayer()
	{
		return true;
	}

	protected T GetInstance<T>() where T : Component
	{
		string name = GetInjectName();
		if (injectionBinder.GetBinding<T>(name) != null)
		{
			T bound = injectionBinder.GetInstance<T>(name);
			if ((Object)bound != null)
			{
				return bound;
			}
		}
		GameObject root = GetCamera() == PopupCamera.NONE ? null : GameObject.Find(GetCamera().ToString());
		GameObject go = NGUITools.AddChild(root, Resources.Load<GameObject>(GetAssetPath()));
		if (root != null && IsSetChildLayer())
		{
			NGUITools.SetChildLayer(go.transform, root.layer);
		}
		T popup = go.GetComponent<T>();
		if ((Object)popup != null)
		{
			injectionBinder.Bind<T>().ToValue(popup).ToName(name);
			Service.Get<GameStaticData>().cachePopups[typeof(T)] = go;
		}
		return popup;
	}
}
