/*
 * Shows a member list anchored to a clicked mate. The table's existing child views are reused,
 * prefab instances are added only when more ids arrive than children exist, and spare children are
 * hidden.
 */
using UnityEngine;

public class MateListMemberPopup : BasePopup {

	public GameObject btn_close;
	public UITable table;
	public UIWidget anchor;
	
	private void Awake() {
		base.Awake();
		UIEventListener.Get(btn_close).onClick += Hide;
	}
	
	private void Hide(GameObject o) {
		NGUITools.SetActive(this.gameObject, false);
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack() {
		return global::MethodClickAndroidBack.Close;
	}
	
	public void Show(GameObject mate, int[] mateListID) {
		NGUITools.SetActive(this.gameObject, true);
		// Re-anchors on each Show, then offsets the top edge by 20.
		anchor.SetAnchor(mate);
		anchor.topAnchor.absolute = 20;
		InstantiateMemberView(mateListID);
	}
	
	private void InstantiateMemberView(int[] mateListID) {
		int curLength = table.transform.childCount;
		if(mateListID.Length > curLength) {
			GameObject memberPrefab = drataTo.Utils.Core.Service.Get<RotAssetLoader>().
				Load<GameObject>("GUIPrefabs/TeamBuff/MateMember");

			// With 2 children and 5 ids this adds 3; with 5 children and 2 ids the last 3 are
			// hidden below.
			for(int i = 0; i < (mateListID.Length - curLength); i++) {
				NGUITools.AddChild(table.gameObject, memberPrefab);
			}
		}
		
		for(int i = 0; i < mateListID.Length; i++) {
			table.transform.GetChild(i).GetComponent<MateMemberView>().Show(mateListID[i]);
		}
		
		if(table.transform.childCount > mateListID.Length) {
			for(int i = mateListID.Length; i < table.transform.childCount; i++) {
				table.transform.GetChild(i).GetComponent<MateMemberView>().Hide();
			}
		}
		
		// Lays the table out again after views were shown or hidden.
		table.Reposition();
	}
}
