/*
 * Shows a devil portrait behind a 5 by 5 grid of cells that starts dark and reveals one cell for
 * each owned shard of the chosen tower. Show loads the tower's icon and rebuilds the grid when the
 * tower changes. It then opens the shard inventory through a signal and colours the owned cells.
 * Shard collection updates recolour the grid while the popup is open. CreateMesh, SetColor and
 * SetPieceColor share one cell indexing scheme. The acquire button sends the acquire request only
 * when shards for all 25 cells are owned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using rot.main.views.collect;

public class DevilPiecePopup: BasePopup, Observer<UserCollectData>
{
	public GameObject btn_close;
	public GameObject btn_acquired;
	public UITexture texture_devil;
	public MeshFilter meshFilter;
	public MeshRenderer meshRenderer;

	DevilPieceInventoryView inventory;
	/// <summary>
	/// Tower currently shown, starting at 0. Show compares against it to decide whether to reload
	/// the icon and reset the grid, and UpdateObserver treats 0 as no tower shown.
	/// </summary>
	int towerID;

	/// <summary>
	/// Size of the whole grid in local mesh units; each of the 5 cells per side spans a fifth of
	/// it.
	/// </summary>
	readonly int WIDTH = 438;
	readonly int HEIGHT = 438;
	readonly Color HIDE_PIECE_COLOR = Color.black;
	readonly Color SHOW_PIECE_COLOR = new Color(255, 255, 255, 0);
	readonly string DEVIL_TEXTURE_PATH = "GUITextures/DevilIcon/devil_";

	private void Awake()
	{
		base.Awake();
		inventory = GetComponentInChildren<DevilPieceInventoryView>();
		meshFilter.mesh = CreateMesh();

		Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_SHARD.GetHashCode());

		UIEventListener.Get(btn_close).onClick += Hide;
		UIEventListener.Get(btn_acquired).onClick += DevilAcquired;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		Service.Get<UserCollectData>().RemoveObserver(this);
	}

	public void Show(int towerID)
	{
		NGUITools.SetActive(gameObject, true);

		if (towerID != this.towerID) {
			var tex = Service.Get<RotTextureTools>().GetDevilIcon(towerID);
			texture_devil.mainTexture = tex;

			this.towerID = towerID;
			// Another tower starts from a dark grid.
			meshFilter.mesh = CreateMesh();
		}

		var param = new ShowInventoryParameter(
			inventory, 
			CollectType.SHARD, 
			InventoryType.DEVIL_PIECE, 
			new GetShardCollectRule(this.towerID),
			null
		);

		Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(param);
		// Only turns cells on; cells go dark again only through the mesh rebuild above when the
		// tower changes.
		SetPieceColor();

		StartCoroutine(Delay());
    }

	/// <summary>
	/// Waits two frames before reading the panel's startingRenderQueue, then draws the mesh
	/// material two queue slots above it.
	/// </summary>
	IEnumerator Delay()
	{
		yield return null;
		yield return null;

		var panel = GetComponent<UIPanel>();
		meshRenderer.material.renderQueue = panel.startingRenderQueue + 2;
	}

	void Hide(GameObject o)
	{
		NGUITools.SetActive(gameObject, false);
		Service.Get<SignalManager>().reShowMovePartcleLoopOnPathSignal.Dispatch();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	protected override void OnAndroidBack()
	{
		// The back key closes this popup only when no other popup sits above it.
		if (Service.Get<PopupManager>().IsHighestPopup(this))
		{
			Hide(null);
		}
	}

	void SetPieceColor()
	{
		List<ShardCollectData> shardList = Service.Get<UserCollectData>().GetShardCollectDataWithTower(towerID);
		for (int i = 0; i < shardList.Count; ++i) {
			ShardCollectData shard = shardList [i];
			if (shard.quantities > 0) {
				string strId = shard.collectID.ToString();
				// The last two decimal digits of collectID are taken as a 1-based cell number, so
				// collectID needs at least two digits and those digits must be 01 to 25. For
				// example, 3412 gives "12", which is cell 11, row 2, column 1.
				string subId = strId.Substring(strId.Length - 2);
				int id = int.Parse(subId);
				SetColor(id - 1);
			}
		}
	}

	Mesh CreateMesh()
	{
		Mesh mesh = new Mesh();

		// Vertex columns map through (j + 1) / 2 to grid steps 0,1,1,2,2,3,3,4,4,5, and rows do
		// the same. Each cell k therefore gets its own vertices at columns 2k and 2k+1, so one
		// cell's colour never blends into a neighbour's.
		Vector3[] vertices = new Vector3[10 * 10];
		Vector2[] uvs = new Vector2[10 * 10];
		Color[] colors = new Color[10 * 10];
		// 150 indices: 25 cells times two triangles of three.
		int[] triangles = new int[10 * 10 + 5 * 10];

		for (int i = 0; i < 10; i++) {
			for (int j = 0; j < 10; j++) {
				int x = (j + 1) / 2;
				int y = (i + 1) / 2;

				Vector3 point = new Vector3 (x / 5f * WIDTH, y / 5f * HEIGHT );

				vertices [i * 10 + j] = point;
				uvs [i * 10 + j] = new Vector2 (x / 5f, y / 5f);
				colors [i * 10 + j] = HIDE_PIECE_COLOR;
			}
		}

		for (int i = 0; i < 5 * 5; i++) {
			int x = i / 5;
			int y = i % 5;

			int index = i * 6;

			// Cell i sits at row x, column y. Its corners are a (row 2x, column 2y), b (one column
			// on), c (next row, next column) and d (next row), and it forms triangles a-b-c and
			// c-d-a. For i = 7: x = 1, y = 2, giving 24, 25, 35, 34.
			triangles [index] = x * 2 * 10 + y * 2;
			triangles [index + 1] = x * 2 * 10 + y * 2 + 1;
			triangles [index + 2] = (x * 2 + 1) * 10 + y * 2 + 1;
			triangles [index + 3] = (x * 2 + 1) * 10 + y * 2 + 1;
			triangles [index + 4] = (x * 2 + 1) * 10 + y * 2;
			triangles [index + 5] = x * 2 * 10 + y * 2;
		}

		mesh.vertices = vertices;
		mesh.uv = uvs;
		mesh.triangles = triangles;
		mesh.colors = colors;

		return mesh;
	}

	void SetColor(int piece)
	{
		// Uses the same corner indexing as the triangle loop in CreateMesh, so piece must be 0 to
		// 24.
		int i = piece / 5;
		int j = piece % 5;

		int a = i * 2 * 10 + j * 2;
		int b = i * 2 * 10 + j * 2 + 1;
		int c = (i * 2 + 1) * 10 + j * 2 + 1;
		int d = (i * 2 + 1) * 10 + j * 2;

		var meshFilter = GetComponentInChildren<MeshFilter>();
		// Mesh.colors returns a copy, so the edited array has to be assigned back below.
		Color[] colors = meshFilter.mesh.colors;
		colors [a] = SHOW_PIECE_COLOR;
		colors [b] = SHOW_PIECE_COLOR;
		colors [c] = SHOW_PIECE_COLOR;
		colors [d] = SHOW_PIECE_COLOR;

		meshFilter.mesh.colors = colors;
	}

	void Update()
	{
		
	}

	public void UpdateObserver (UserCollectData subcriber, int type)
	{
		// Recolours only while the popup is visible and after a tower has been shown.
		if (NGUITools.GetActive(gameObject) && towerID != 0)
		{
			SetPieceColor();
		}
	}

	void DevilAcquired(GameObject o)
	{
		List<ShardCollectData> shardList = Service.Get<UserCollectData>().GetShardCollectDataWithTower(towerID);
		int countShardHaveOneMore = 0;

		for (int i = 0; i < shardList.Count; ++i) {
			ShardCollectData shard = shardList [i];

			if (shard.quantities > 0) {
				countShardHaveOneMore++;
			}
		}

		// One owned shard kind is needed per grid cell; a quantity above 1 still counts once.
		if (countShardHaveOneMore == 25) {
			Service.Get<SignalManager>().sendDevilAcquiredRequest.Dispatch(towerID);
		} else {
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
				new ErrorPopupParameter(LocalizationText.NOT_ENOUGH_SHARD, LocalizationText.OK_UPCASE)
			);
		}
	}
}
