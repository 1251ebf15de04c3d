/*
 * Adds an InventorySellPanel prefab instance under the injected anchor and initialises its view
 * with the sell source and that same anchor.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class InstantiateInventorySellPanelCmd : Command {
		
	[Inject]
	public GameObject anchor { get; set; }

	[Inject]
	public SellSource source { get; set; }
	
	public override void Execute() {		
		GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/InventorySellPanel");
		GameObject btnGO = NGUITools.AddChild(anchor, prefab);
		InventorySellPanelView view = btnGO.GetComponent<InventorySellPanelView>();
		
		view.Instantiate(source, anchor);		
	}
}
