// Parameter of InstantiateUserResourcesPanelSignal: the popup that gets the resource bar, what it shows and its back button.
using UnityEngine;
using rot.main.view;

public class InstantiateUserResourcesPanelParameter
{
	public GameObject parent;
	public UpdateType[] resources;
	public string tittle;
	public EventDelegate back;
	public UserResourcesLeftCornerType leftCornerType;

	public InstantiateUserResourcesPanelParameter(GameObject parent, UpdateType[] resources, string tittle, EventDelegate back, UserResourcesLeftCornerType leftCornerType = UserResourcesLeftCornerType.User)
	{
		this.parent = parent;
		this.resources = resources;
		this.tittle = tittle;
		this.back = back;
		this.leftCornerType = leftCornerType;
	}
}
