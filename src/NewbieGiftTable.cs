/*
 * Creates one row per configured newbie gift on Awake. On every enable it fills the rows and
 * scrolls to the last gift that is available but not yet claimed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;

public class NewbieGiftTable : MonoBehaviour
{

	//=========================================CACHE AREA============================
	public UITable table;
	public UIScrollBar scrollBar;
	//=========================================VARIABLE==============================
	private List<NewbieGiftRowView> rowViews = new List<NewbieGiftRowView>();

	void Awake ()
	{
		InitRow ();
	}

	void InitRow ()
	{
		GameObject prefab = Resources.Load<GameObject> ("GUIPrefabs/Event/NewbieGiftRow");
		List<NewbieGift> list = Service.Get<ConfigManager> ().GetEventConfig ().GetListNewbieGifts ();
		for (int i = 0; i < list.Count; i++) {
			GameObject item = NGUITools.AddChild (table.gameObject, prefab);
			rowViews.Add (item.GetComponent<NewbieGiftRowView> ());
		}
		table.Reposition ();
	}

	void OnEnable ()
	{
		ShowData ();
	}

	void ShowData ()
	{
		int id = -1;
		List<NewbieGift> list = Service.Get<ConfigManager> ().GetEventConfig ().GetListNewbieGifts ();
		// Indexing list by row index needs the config list to have at least as many entries as the
		// rows created in InitRow.
		for (int i = 0; i < rowViews.Count; i++) {
			rowViews [i].Show (list [i], i);
			if (rowViews [i].HasGift () && !rowViews [i].HasClaim ()) {
				id = i;
			}
		}
		if (id == -1) {
			id = 0;
		}
		// With 10 gifts and the last pending gift at index 4, value is 0.4. With no pending gift,
		// id falls back to 0 and the table scrolls to the top.
		float value = id / (float)list.Count;
		RotCoroutiner.StartCoroutine (DelayScroll (value));
	}

	IEnumerator DelayScroll (float value)
	{
		// The scroll bar value is set one frame after ShowData, not in the same frame.
		yield return null;
		scrollBar.value = value;
	}
}
