/*
 * Adds the SortingPanel prefab under the injected anchor and initialises its
 * InventorySortingPanelView with the inventory view it sorts and that anchor.
 */
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.main.sort
{
	public class InstantiateInventorySortingPanelCmd : Command
	{		
		[Inject]
		public GameObject anchor { get; set; }
		
		[Inject]
		public AbstractInventoryView inventoryView { get; set; }

		public override void Execute ()
		{			
			GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/SortingPanel");
			GameObject btnGO = NGUITools.AddChild(anchor, prefab);
			InventorySortingPanelView view = btnGO.GetComponent<InventorySortingPanelView>();
			
			view.Init(inventoryView, anchor);
		}
	}
}
