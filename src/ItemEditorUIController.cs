// One member's equipment inputs in the team editor: an equipment config id a slot ("-1" for none); submitting one raises On_UpdateItem.
using System;
using UnityEngine;

public class ItemEditorUIController : MonoBehaviour
{
	public UIInput[] itemIDs;
	public Action On_UpdateItem;

	void Awake()
	{
		for (int i = 0; i < itemIDs.Length; i++)
		{
			itemIDs[i].onSubmit.Add(new EventDelegate(() => { if (On_UpdateItem != null) On_UpdateItem(); }));
		}
	}
}
