/*
 * Loads the BoughtItemPanel prefab, adds an instance under the injected parent with
 * NGUITools.AddChild and sets up its BoughtItemPanel with the injected parameter.
 */
using strange.extensions.command.impl;
using UnityEngine;

public class InstantiateBoughtPanelCmd : Command {
		
	[Inject]
	public GameObject parent { get; set; }
	
	[Inject]
	public SetupBoughtPanelParameter setupBoughtPanelParameter { get; set; }
	
	public override void Execute() {
		GameObject BoughtItemPrefab = Resources.Load<GameObject>("GUIPrefabs/BoughtItemPanel");
			
		GameObject newBtnGO =  NGUITools.AddChild(parent, BoughtItemPrefab);
		BoughtItemPanel boughtItemPanel = newBtnGO.GetComponent<BoughtItemPanel>();
		boughtItemPanel.Setup(setupBoughtPanelParameter);
	}
}
