/*
 * Key shop tab that creates one KeyShopCardView per merchant product in Awake and fills the cards
 * when the tab is shown. Show starts the fill only when the object is active in the hierarchy,
 * because Unity coroutines cannot start on an inactive object. The fill waits one frame, pairs
 * cards with products by index and repositions the container.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class KeyShopTabContainer : NewShopTabContainer
	{
		#region Variables

		KeyShopCardView[] itemViews;
		
		#endregion
		
		#region Monobehavior Functions
		
		protected override void Awake()
		{
			base.Awake();

			InitCards();
		}
		
		#endregion
		
		#region Public Functions
		
		public override void Show ()
		{	
			if (gameObject.activeInHierarchy)
			{
				StartCoroutine (Delay ());
			}
		}
		
		IEnumerator Delay()
		{
			yield return null;
			
			var products = Service.Get<ConfigManager>().GetShopMerchantConfig().GetProducts();
			var i=0;
			while (i < itemViews.Length) 
			{
				itemViews [i].Show (products [i]);
				i++;
			}
			container.Reposition();
		}
		
		void InitCards(){
			var products = Service.Get<ConfigManager>().GetShopMerchantConfig().GetProducts();		
			var prefab = Resources.Load<GameObject> ("GUIPrefabs/Shop/KeyShopCardView");
			
			for(var i = 0; i < products.Length ; i++)
			{
				NGUITools.AddChild(container.gameObject, prefab);
			}
			
			// Includes inactive cards, in hierarchy order. Delay pairs this array with products by
			// index.
			itemViews = container.GetComponentsInChildren<KeyShopCardView>(true);
		}
		
		
		#endregion
	}
}
