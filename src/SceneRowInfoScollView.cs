/*
 * Row in a scene list; shows one scene name and, when clicked, hands that name to SelectSceneBtn's
 * OnSelected.
 */
using UnityEngine;

public class SceneRowInfoScollView : MonoBehaviour {
	public UILabel label;
	UIButton _btn;
	
	// Use this for initialization
	void Awake () {
		_btn = GetComponent<UIButton>();
	}
	
	public void SetValue (SelectSceneBtn sceneSelect, string value) {
		label.text = value;
		// NGUI's EventDelegate finds OnSelected by name, so its single string parameter is what
		// parameters[0] fills with this row's name.
		EventDelegate btTrigger = new EventDelegate(sceneSelect, "OnSelected");
		btTrigger.parameters[0].value = value;
		_btn.onClick.Add(btTrigger);
	}
}
