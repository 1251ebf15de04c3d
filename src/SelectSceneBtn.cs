/*
 * A button that opens a hidden list of generated scene names; picking a row hides the list again
 * and writes the chosen name into this object's UIInput.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectSceneBtn : MonoBehaviour {

	private const int _min = 1;
	private const int _maxMap = 7;
	private const int _maxScene = 7;
	private const int _maxBoss = 2;
	private List<string> scenes = new List<string>();
	public GameObject container;
	public GameObject row;
	public UIGrid grid;
	private UIInput _input;
	private string path;

	// Use this for initialization
	void Start () {
		container.SetActive(false);
		_input = GetComponent<UIInput>();
		ReadSceneList();
		// Rows are created from the last name back to the first.
		for(int i = scenes.Count-1;i>=0;i--) {		
			InstantiateObj(grid, scenes[i]);
		}
	}

	private void ReadSceneList () {
		// Each map gets scenes 1 to 7, each with a plain and an "_f" name, plus boss scenes 1 to
		// 2. That is 16 names per map and 112 in all, for example "map_1_scene_1",
		// "map_1_scene_1_f" and "map_1_scene_boss_1".
		for(int i = _min; i<=_maxMap;i++) {
			for(int j = _min; j<=_maxScene; j++) {
				scenes.Add("map_"+i+"_scene_"+j);
				scenes.Add("map_"+i+"_scene_"+j+"_f");
			}

			for(int j = _min; j<=_maxBoss; j++) {
				scenes.Add("map_"+i+"_scene_boss_"+j);
			}
		}	
	}

	void OnClick() {
		container.SetActive(true);
	}

	private void InstantiateObj(UIGrid grid, string value) {
		GameObject newRow = Instantiate (row, Vector3.zero, Quaternion.identity) as GameObject;
		grid.AddChild(newRow.transform);
		newRow.transform.localScale = new Vector3 (1, 1, 1);
		SceneRowInfoScollView script = newRow.GetComponent<SceneRowInfoScollView>();
		script.SetValue(this, value);	
	}

	/// <summary>
	/// Called through each row's EventDelegate with that row's name.
	/// </summary>
	void OnSelected(string value) {
		container.SetActive(false);
		_input.value = value;
	}
}
