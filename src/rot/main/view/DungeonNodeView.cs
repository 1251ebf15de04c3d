/*
 * A world-map node for one dungeon. It shows the star rating, the region-node label, a sprite
 * chosen by lock state, difficulty and mode, a first-time reward badge, and a 3D preview model.
 * The model is the boss for a locked node, or the lead team hero for an unlocked node with no
 * stars, placed in a shared container rendered by a separate camera. Init must run before
 * RefreshDisplay to set ids and find the cameras. Models load asynchronously: a loading effect
 * stands in until OnModelLoaded replaces it. The node observes UserTeam so the hero model reloads
 * when the team changes.
 */
using UnityEngine;
using System.Collections;
using Core = drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using rot.config;
using strange.extensions.mediation.impl;
using rot.main.view;

namespace rot.main.view
{
	public class DungeonNodeView : View, Observer<UserTeam>
	{
		public UISprite nodeSprite;
		public UILabel nodeLabel;
		public UISprite[] nodeStars;
	
		protected int dungeonID;
		protected int regionID;
		protected int nodeID;
	
		Transform model = null;
		string modelAction = null;
		string materialPath = null;
		bool isModelLoaded = false;
		bool isLocked = false;
		int starAmount = 0;	
		DungeonNodeState state;
	
		/// <summary>
		/// Static, so every node shares one container and camera pair; the first Init that runs
		/// finds them.
		/// </summary>
		public static GameObject modelContainer;
		static Camera modelCamera;
		static Camera uiCamera;
		ScenarioFirstTimeRewardView firstTimeRewardView;
	
		protected override void Awake ()
		{
			base.Awake ();

			// Each node gets a hidden first-time reward badge, offset 30,30 from the node.
			GameObject prefab = Resources.Load<GameObject> ("GUIPrefabs/ScenarioFirstTimeReward") as GameObject;

			GameObject ftr = NGUITools.AddChild (this.gameObject, prefab);
		
			ftr.transform.localPosition = new Vector3 (30, 30, 0);
			firstTimeRewardView = ftr.GetComponent<ScenarioFirstTimeRewardView> ();		
			firstTimeRewardView.Hide ();
		
		}

		public virtual void Init (int dungeonID, int regionID, int nodeId)
		{
			nodeID = nodeId;

			// Elite nodes show nodeId divided by 3 with integer division; for example, 7 becomes
			// 2.
			if (Core.Service.Get<GameStaticData> ().dungeonMode == DungeonMode.ELITE) {
				nodeID = nodeID / 3;
			}


			this.dungeonID = dungeonID;
			this.regionID = regionID;
		
			isModelLoaded = false;
		
			InitCameraAndContainer ();
		}

		void OnDestroy ()
		{
			Core.Service.Get<UserTeam> ().RemoveObserver (this);
		}

		public void Show ()
		{
			SetEnable (true);
		}
	
		public void Hide ()
		{
			SetEnable (false);
		}
	
		public virtual void RefreshDisplay (bool val)
		{
			ClearModel ();
			// A dungeonID of -1 keeps the node hidden whatever val is.
			bool isActive = (dungeonID == -1) ? false : val;
			SetEnable (isActive);
			if (!isActive) {
				return;
			}
			// Stars and lock state are computed first because the sprite and model choices below
			// depend on them.
			starAmount = GetAmountOfStars ();
			isLocked = CheckDungeonLocked ();
		
			SetStar (starAmount);
			nodeLabel.text = GetNodeString ();
			SetNodeSprite ();
			LoadNodeModel ();
			SetActiveFirstTime ();
		}

		public void OnChangeRegion ()
		{
			SetEnable (false);
		}
	
		public void OnChangeScenarioMode (DungeonMode mode)
		{
			ClearModel ();
		}
	
		public int GetDungeonID ()
		{
			return dungeonID;
		}
	
		public bool IsLocked ()
		{
			return isLocked;
		}
	
		/// <summary>
		/// Any team notification force-reloads the hero model, even if one is already shown.
		/// </summary>
		public void UpdateObserver (UserTeam subcriber, int type)
		{
			LoadHeroModel (true);
		}
	
		protected virtual int GetAmountOfStars ()
		{
			WorldMapData mapData = Core.Service.Get<WorldMapData> ();
			return mapData.Rating (dungeonID, Core.Service.Get<ConfigManager> ().GetDungeonConfig ());
		}

		protected virtual bool CheckDungeonLocked ()
		{
			WorldMapData mapData = Core.Service.Get<WorldMapData> ();
			return mapData.IsScenarioLocked (dungeonID);	
		}
	
		protected virtual string GetNodeString ()
		{
			return regionID + "-" + (nodeID);
		}

		protected virtual bool IsLoadBoss ()
		{
			return IsLocked ();
		}

		protected virtual bool IsLoadHero ()
		{
			// A hero is shown only on unlocked nodes that have no stars yet.
			return !IsLocked () && starAmount < 1;
		}
	
		protected virtual string GetNodeSpriteName ()
		{
			// Gives names such as "normalMode_<difficulty name in lower case>_on" or
			// "eliteMode_off".
			string pos = isLocked ? "off" : "on";
			string mode = string.Empty;

			if (Core.Service.Get<GameStaticData> ().dungeonMode == DungeonMode.NORMAL) {
				DungeonInfo dungeon = Core.Service.Get<ConfigManager> ().GetDungeonConfig ().GetDungeon (dungeonID);
				DifficultInfo diff = Core.Service.Get<ConfigManager> ().GetDungeonConfig ().GetDifficult (dungeon.difficult);

				mode = "normalMode_" + diff.name.ToLower ();
			} else {
				mode = "eliteMode";
			}
		
			return mode + "_" + pos;
		}
	
		void InitCameraAndContainer ()
		{
			if (modelContainer == null) {
				modelContainer = GameObject.Find ("ModelContainerRoot");
			
				Camera[] cameras = Camera.allCameras;
				// If several cameras share the container's layer, the last one found is used.
				for (int i = 0; i < cameras.Length; i++) {
					if (cameras [i].gameObject.layer == modelContainer.layer) {
						modelCamera = cameras [i];
					}
				}
			
				uiCamera = NGUITools.FindCameraForLayer (gameObject.layer);
			}
		}
	
		void SetStar (int amount)
		{
			for (int i = 0; i < nodeStars.Length; i++) {
				// Zero or fewer stars mark every slot "empty"; otherwise the first amount slots
				// get "star" and the rest "star-bg". For example, 2 of 3 gives star, star,
				// star-bg.
				if (amount <= 0) {
					nodeStars [i].spriteName = "empty";	
				} else if (i < amount) {
					nodeStars [i].spriteName = "star";
				} else {
					nodeStars [i].spriteName = "star-bg";
				}
			}
		}
	
		void SetNodeSprite ()
		{
			nodeSprite.spriteName = GetNodeSpriteName ();
			nodeSprite.MakePixelPerfect ();
		}
	
		void SetEnable (bool value)
		{
			SetState (value ? DungeonNodeState.SHOW : DungeonNodeState.HIDE);
			NGUITools.SetActive (gameObject, value);
		}
	
		void SetActiveFirstTime ()
		{
			bool hasReceived = Core.Service.Get<WorldMapData> ().HasReceiveFirstTimeClearReward (dungeonID);
			var list = Core.Service.Get<ConfigManager> ().GetDungeonCompletionGiftConfig ().GetCompletionRewardInfoByDungeonId (dungeonID);

			// Only the first completion reward for the dungeon is shown on the badge.
			if (hasReceived || list.Count <= 0) {
				firstTimeRewardView.Hide ();
			} else {
				firstTimeRewardView.Show (list [0]);
			}
		}
	
		void LoadNodeModel ()
		{	
			if (IsLoadBoss ()) {
				LoadBossModel ();
			}
		
			if (IsLoadHero ()) {
				LoadHeroModel ();
			
				// Registers for team-data updates so UpdateObserver can refresh the hero;
				// OnDestroy removes the observer.
				Core.Service.Get<UserTeam> ().AddObserver (this, UpdateType.TEAM_DATA.GetHashCode ());
			}
		}

		void LoadBossModel ()
		{
			// Boss loading is skipped while a model is already loaded.
			if (!isModelLoaded) {
				modelAction = Core.Service.Get<ConfigManager> ().GetDungeonConfig ().GetDungeon (dungeonID).bossAction;
				materialPath = "Materials/Main/preview_boss_worldmap";
				DisplayModel (Core.Service.Get<ConfigManager> ().GetDungeonConfig ().GetDungeon (dungeonID).bossID);
			}
		}

		void LoadHeroModel (bool forceLoad = false)
		{
			if (!isModelLoaded || forceLoad) {
				modelAction = "Moving";
				materialPath = "Materials/Main/preview_hero_worldmap";
				DisplayModel (Core.Service.Get<DungeonTeamTelvoDexager> ().GetMemberData (0).heroID);
			}
		}
	
		void DisplayModel (int id)
		{
			// A negative id loads nothing and shows no loading effect.
			if (id < 0) {
				return;
			}
			// Paired with FinishLoadingAsset, which runs in both the failure callback and at the
			// end of OnModelLoaded.
			WorldRegionView.StartLoadingAsset ();	
			//display loading
			ShowLoading ();
		
			HeroData heroData = new HeroData (id, 1, 0);
			var successDel = new drataTo.Assets.AssetSuccessDelegate ((x, y) => {
				RotCoroutiner.StartCoroutine (OnModelLoaded (x, y));
			});
			var failureDel = new drataTo.Assets.AssetFailureDelegate ((x) => {
				WorldRegionView.FinishLoadingAsset ();	
			});
			UniversalAssetLoader.Instance.LoadGameObject (heroData, successDel, failureDel);
		}
	
		void ShowLoading ()
		{
			GameObject load = Resources.Load ("Effect/Effect_UI/WorldMap/WorldMapLoadingFx") as GameObject;
			// The loading effect is kept in model, so the next ClearModel removes it when the real
			// model arrives. It is raised 0.6 units above the node.
			ClearModel ();
			model = NGUITools.AddChild (modelContainer, load).transform;
			NGUITools.SetChildLayer (model, modelContainer.layer);
			model.position = GetModelPostion () + new Vector3 (0, 0.6f, 0);
		}
	
		IEnumerator OnModelLoaded (object characterObject, object cookie)
		{
			yield return new WaitForEndOfFrame ();
		
			ClearModel ();
		
			isModelLoaded = true;
		
			model = NGUITools.AddChild (modelContainer, characterObject as GameObject).transform;
			// The new model copies the node's active state, so a hidden node does not show a
			// model.
			NGUITools.SetActive (model.gameObject, NGUITools.GetActive (gameObject));
		
			model.position = GetModelPostion ();
			model.Rotate (15, 165, 0, Space.Self);
			model.localScale = (characterObject as GameObject).transform.localScale;
		
			// A fresh material is built from materialPath. The base texture is copied from the
			// loaded mesh's own material so the character's texture is kept.
			Material mat = new Material (Resources.Load (materialPath) as Material);
			SkinnedMeshRenderer skin = rot.utils.Tools.FindSkinnedMeshInAllChild (model);
			mat.SetTexture ("_basetexture", skin.material.GetTexture ("_basetexture"));//get the texture from original one to preserve the texture
			skin.material = mat;
			skin.gameObject.layer = modelContainer.layer;
		
			RotCoroutiner.StartCoroutine (PlayAnimation (model.gameObject, modelAction));


			WorldRegionView.FinishLoadingAsset ();	
		}
	
		Vector3 GetModelPostion ()
		{
			// Maps the node's UI position to the viewport and back into the model camera's world
			// space, so the model appears over the node.
			Vector3 pos = uiCamera.WorldToViewportPoint (transform.position);
			return modelCamera.ViewportToWorldPoint (pos);
		}
	
		IEnumerator PlayAnimation (GameObject model, string anim)
		{
			yield return null;//to sync ModelLoader
			if (model != null) {
				model.animation.clip = model.animation.GetClip (anim);
				model.animation.wrapMode = WrapMode.Loop;
				model.animation.Play (anim);
			}
		}
	
		void ClearModel ()
		{
			if (model != null) {
				// Also marks the node as unloaded, so the next LoadBossModel or LoadHeroModel
				// loads again.
				Destroy (model.gameObject);
			}
			isModelLoaded = false;
		}
	
		void OnDisable ()
		{
			// The model lives under the shared container, not under the node, so it has to be
			// hidden and shown by hand with the node.
			if (model != null) {
				model.gameObject.SetActive (false);
			}
		}
	
		void OnEnable ()
		{
			// The model comes back only if the node's last SetEnable was true.
			if (model != null && state == DungeonNodeState.SHOW) {
				model.gameObject.SetActive (true); 
			}
		}
	
		void SetState (DungeonNodeState state)
		{
			this.state = state;
		}
	}
}
