/*
 * Base main-screen popup that shows one 3D hero model and info panel per team slot, with the team
 * coming from the subclass through GetDungeonTeamTelvoDexager. Awake runs Init, which requests
 * each member's model; LoadModel then parents the loaded object under its slot and starts the idle
 * animation a frame later. On enable it plays main music unless the first-time asset flag is set,
 * and reactivates the background and the occupied model slots. SetMainTheme puts the theme texture
 * on the main renderer, and holding G reloads the default theme.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Assets;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.main.view
{
	public abstract class AbsMainScreenView : BasePopup
	{
		public GameObject[] modelParents;
		public GameObject[] heroInfoDisplayers;
		public GameObject bg;
		public MeshRenderer mainRenderer;
		
		protected override void Awake()
		{
			base.Awake();
			Init();
		}

		protected override void onEnable()
		{
			base.onEnable();
			if (Service.Get<GameStaticData>().isFirstTimeIsInitAssets == false)
				SoundManager.Get().playMusic(MusicScene.MAIN);
			Service.Get<GameStaticData>().DisableHeroModel();
			EnableBgAndModel();
		}

		private void EnableBgAndModel(bool active = true)
		{
			NGUITools.SetActive(bg, active);
			var memberList = GetDungeonTeamTelvoDexager().GetListMemberData();
			// Only slots whose index is below the member count are toggled; the other slots keep
			// whatever state Init gave them.
			for (var i = 0; i < modelParents.Length; ++i)
			{
				if (i < memberList.Count)
					modelParents[i].SetActive(active);
			}
		}
		public virtual void Show()
		{
			NGUITools.SetActive(gameObject, true);
		}

		public virtual void Init()
		{
			for (var i = 0; i < modelParents.Length; ++i)
			{
				var heroData = GetDungeonTeamTelvoDexager().GetMemberData(i);
				// Copied so each callback captures its own slot number rather than the loop
				// variable shared by all iterations.
				var index = i;
				if (heroData != null)
				{
					var successDelegate = new AssetSuccessDelegate((x, y) =>
                    {
                        LoadModel(x, index);
                    });
					// The callback hands the loaded object to LoadModel together with the slot
					// index captured above.
					UniversalAssetLoader.Instance.LoadGameObject(heroData, successDelegate);
					heroInfoDisplayers[i].GetComponent<MainScreenHeroInfo>().SetInfo(Utils.GetHeroShortName(heroData.heroID), heroData.lv, heroData.HeroAdvanceStats.grade);
					// The slot is switched on here only if the view is already visible; otherwise
					// onEnable turns it on later.
					if (NGUITools.GetActive(gameObject))
					{
						modelParents[i].SetActive(true);
					}
					heroInfoDisplayers[i].SetActive(true);
				}
				else
				{
					modelParents[i].SetActive(false);
					heroInfoDisplayers[i].SetActive(false);
				}
			}
		}

		protected virtual void UpdateMainTheme()
		{
			RotTextureTools.OnGetTextureSuccess loadSuccess = delegate(Texture texture)
			{
				SetMainTheme(texture);
			};
				
			Service.Get<SwitchThemeTelvoDexager>().GetDefaultThemeTextureFull(loadSuccess);
		}
		
		private void LoadModel(object characterObject, int index)
		{
	        // NGUI's AddChild resets the new child's scale to one, so the source object's scale is
	        // read first and reapplied below.
	        Vector3 scale        = (characterObject as GameObject).transform.localScale;
			GameObject character = NGUITools.AddChild(modelParents[index], characterObject as GameObject);
			// Puts the whole new model subtree on its slot's layer.
			NGUITools.SetChildLayer(modelParents[index].transform, modelParents[index].layer);
			character.transform.Rotate(new Vector3(0, 1, 0), 180);
			character.transform.localScale = scale;
            Utils.SetupPreviewMaterialForSkin(character);
			
	        // The idle animation is only started while the view is active, because a coroutine
	        // cannot run on an inactive object.
	        if (NGUITools.GetActive(gameObject))
	        {
	            StartCoroutine(PlayAnim(character));
	        }
		}

        private IEnumerator PlayAnim(GameObject character)
	    {
	        // Wait until next frame so all components of character are Awaked, otherwise it cannot Play the animation
	        yield return null;
	        character.animation.Play("Idle"); 
	    }

		protected void SetMainTheme(Texture texture)
		{
			mainRenderer.material.mainTexture = texture;
		}

		void Update()
		{
			// GetKey is true on every frame the key is held, so the theme reloads once per frame
			// while G is down.
			if (Input.GetKey(KeyCode.G))
			{
				UpdateMainTheme();
			}
		}

		public abstract DungeonTeamTelvoDexager GetDungeonTeamTelvoDexager();
	}
}
