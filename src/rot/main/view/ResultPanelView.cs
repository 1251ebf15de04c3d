/*
 * Runs the post-battle result popup. Init builds a separate 3D model root, the title frame and the
 * reward frames, then loads each team hero's model asynchronously and attaches a level bar that
 * follows it on screen. SetResult stores the stars and battle time that ShowResult reads, so it
 * should come first. Show then picks the victory or lose layout and sets the stage and time
 * labels. ShowExpAndLevel later feeds the final levels into the bars, and leaving goes through
 * GotoMap, which Android back also calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Assets;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using rot.utils;
using UnityEngine;
using rot.main;
using rot.main.autoRepeat;
using rot.net;

namespace rot.main.view
{
    public class ResultPanelView : BasePopup
    {
        public ButtonView nextBtn;
        public ButtonView previousBtn;
        public ButtonView replayBtn;
        public ButtonView mapBtn;
        public ButtonView homeBtn;

        public ResultAutoRepeatButtonView resultAutoRepeatButtonView;

        public FrameCollectedRewardView victoryFrame;
        public FrameCollectedRewardView losingFrame;

        public UILabel stageLabel;

        private ResultTitleFrameView titleFrame;

        private HeroLvBarView[] heroLvDisplayers;

        private ResultModelParents modelRoot;
        private List<GameObject> heroModels;

        private int gainedStars;
        private float battleDuration;

        protected override void Awake()
        {
            base.Awake();
        }

        public void Init()
        {
            // modelRoot is created first because the loop below reads its slot array and camera.
            CreateModelParents();
            CreateTitleFrame();
            InitRewardFrame();

            // show battle data/hero exp fill

            List<HeroData> heroDatas = Service.Get<GameStaticData>().dungeonTeamTelvoDexager.GetListMemberData();

            heroModels = new List<GameObject>();
            // Bars are indexed in team order, the same order ShowExpAndLevel reads the team in.
            heroLvDisplayers = new HeroLvBarView[heroDatas.Count];

            // All level bars go under one container child of the panel.
            GameObject temp = NGUITools.AddChild(this.gameObject, new GameObject("heroLvInfos"));
            
            // The loop walks model slots, not heroes; slots past the team size are deactivated.
            for (int i = 0; i < modelRoot.modelParents.Length; i++)
			{
                if (i < heroDatas.Count)
                {
                    // The callback needs a per-iteration copy of i, because a for-loop variable is
                    // shared across iterations in C#; capturing i would give every callback its
                    // value after the loop.
                    int index = i;
                    heroLvDisplayers[index] = NGUITools.AddChild(temp, Resources.Load<GameObject>("GUIPrefabs/Result/heroLvBar")).GetComponent<HeroLvBarView>();
			
					// Runs when the hero model has loaded. Loads can finish in any order, and
					// LoadModel appends to heroModels, so this hero's model is the last entry
					// right after LoadModel returns.
					AssetSuccessDelegate loadedSuccess = (x, y) =>
					{
                        LoadModel(x, index);

						UIFollowTarget target = heroLvDisplayers[index].gameObject.AddComponent<UIFollowTarget>();
                        target.target = heroModels[heroModels.Count - 1].transform;
						// The bar tracks the model through the model root's camera, so it stays
						// over the hero on screen.
						target.gameCamera = modelRoot.cam;

                        // The float casts avoid integer division: 150 exp out of 600 needed gives
                        // 0.25, and a max-level hero shows a full bar.
                        float expPercent = heroDatas[index].isMaxLevel()? 1f : (float)heroDatas[index].exp / (float)heroDatas[index].NextLevelExp();
                        int lv = heroDatas[index].lv;
						float expBarValue = expPercent;

						heroLvDisplayers[index].SetStartExp(lv ,expBarValue);
                        // The level-up particles come from a child named levelup under this hero's
                        // slot.
                        heroLvDisplayers[index].SetParticleEffect(modelRoot.modelParents[index].transform.FindChild("levelup").particleSystem);
					};
					
					UniversalAssetLoader.Instance.LoadGameObject(heroDatas[index], loadedSuccess);
                }
                else
                {
                    modelRoot.modelParents[i].gameObject.SetActive(false);
                }
            }
        }

        public void SetResult(int star, float duration)
        {
            gainedStars = star;
            battleDuration = duration;
            // Delay runs on RotCoroutiner rather than on this component.
            RotCoroutiner.StartCoroutine(Delay());
        }

        private IEnumerator Delay()
        {
            // Polls each frame until the home button is active in the hierarchy, then runs the
            // tutorial check; stars above zero count as a win.
            while (!NGUITools.GetActive(homeBtn.gameObject))
            {
                yield return null;
            }
            CheckTutorial(gainedStars > 0);
        }

        protected override void onEnable()
        {
            base.onEnable();
        }

        public void Show()
        {
            gameObject.SetActive(true);

            ShowResult(Service.Get<DungeonData>().CurrentDungeon);

            // Fix bug avatar disappear
            Utils.CheckAndLoadAllAtlasInObject(this.gameObject);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
            // modelRoot was instantiated without a parent, so hiding the panel does not hide it;
            // it has to be hidden separately.
            modelRoot.Hide();
        }

        public void ShowResult(DungeonInfo dInfo)
        {
            modelRoot.Show();

            if (gainedStars > 0)
            {
                ShowVictoryResult();
            }
            else
            {
                ShowLoseResult();
            }
            // SetStar also starts the title frame's countdown to its animation-end signal.
            titleFrame.SetStar(gainedStars);

            // Set autorepeat
            if (resultAutoRepeatButtonView)
            {
                resultAutoRepeatButtonView.UpdateData(gainedStars > 0);
            }

            switch (Service.Get<GameModeData>().CurrentMode)
            {
                // Daily stages show the map and dungeon names wrapped in NGUI's [i]...[-] italic
                // markup.
                case GameMode.DAILY:
                    string mapName = Service.Get<ConfigManager>().GetDungeonConfig().GetMap(dInfo.mapID).name;
                    stageLabel.text = "[i]" + Localization.Get(mapName) + " " + Localization.Get(dInfo.name) + "[-]";
                    break;
                // Tower stages name the tower and floor from the current dungeon rather than from
                // dInfo.
                case GameMode.TOWER:
                    DungeonData dd = Service.Get<DungeonData>();
                    string mName = Service.Get<ConfigManager>().GetDungeonConfig().GetMap(dd.CurrentDungeon.mapID).name;
                    stageLabel.text = "[i]" + Utils.GetTowerName(dd.CurrentDungeon.mapID) + " " + Utils.GetFloorName(dd.CurrentDungeon.id) + "[-]";
                    break;
                // Other modes show the plain map and dungeon names without markup.
                default:
                    stageLabel.text = Utils.GetMapName(dInfo.mapID) + " " + Localization.Get(dInfo.name);
                    break;
            }

            SetTimeLabel();
        }

        public void ShowExpAndLevel()
        {
            // display battle summary info
            List<HeroData> members = Service.Get<GameStaticData>().dungeonTeamTelvoDexager.GetListMemberData();

            // Index i must match the index Init gave each bar, so both rely on GetListMemberData
            // returning the team in the same order.
            int count = members.Count;
            for (int i = 0; i < count; i++)
            {
                int level = 1;
                float exp = 0;
                HeroCollectData hcd = Service.Get<UserCollectData>().GetHeroCollectData(members[i].collectID);
                // Final values come from the collection record looked up by collectID, while
                // Init's start values come from the team's HeroData.
                level = hcd.lv;
                exp = hcd.GetHeroData().isMaxLevel()? 1f : (float)hcd.exp / (float)hcd.GetHeroData().NextLevelExp();

                // The bars animate from the start values set in the model-load callbacks, so this
                // call should follow those loads.
                heroLvDisplayers[i].SetFinalExp(level, exp);
            }
        }

        private void ShowVictoryResult()
        {
            // When the next stage can be reached, Next is shown; otherwise Previous is shown
            // instead.
            var canMoveNextStage = Service.Get<WorldMapData>().CanMoveNextDungeon(Service.Get<DungeonData>().CurrentDungeon.id);
            nextBtn.SetActive(canMoveNextStage);
            previousBtn.SetActive(!canMoveNextStage);

            victoryFrame.SetActive(true);
            losingFrame.SetActive(false);
            titleFrame.SetResult(true);

            modelRoot.WinEffect();

            this.victoryFrame.SetItems(Service.Get<TemporaryCollectedRewardData>().GetCollectedRewards());

            // Only models that have finished loading are animated.
            for (int i = 0; i < heroModels.Count; i++)
            {
                StartCoroutine(PlayVictoryAnim(heroModels[i]));
            }

            //play hero sound victory
			AttackComboEffectData effect = heroModels[0].GetComponent<AttackComboEffectData>();
			// heroModels is in load-finish order, so the voice is taken from whichever model
			// loaded first.
			if(effect != null && !string.IsNullOrEmpty(effect.victoryVoicePath))
				StartCoroutine(playCharacterVoice(effect.victoryVoicePath));
        }

        private void ShowLoseResult()
        {
            nextBtn.SetActive(false);
            // On a loss, Next is hidden and Previous appears only if a previous dungeon can be
            // entered.
            previousBtn.SetActive(Service.Get<WorldMapData>().CanMovePreviousDungeon(Service.Get<DungeonData>().CurrentDungeon.id));

            victoryFrame.SetActive(false);
            losingFrame.SetActive(true);
            titleFrame.SetResult(false);
            modelRoot.LoseEffect();

            this.losingFrame.SetItems(Service.Get<TemporaryCollectedRewardData>().GetCollectedRewards());

            for (int i = 0; i < heroModels.Count; i++)
            {
                StartCoroutine(PlayLoseAnim(heroModels[i]));
            }

            // Records the failure in shared static data.
            Service.Get<GameStaticData>().isChallengeFailed = true;

            //play hero sound defeat
			AttackComboEffectData effect = heroModels[0].GetComponent<AttackComboEffectData>();
			if(effect != null && !string.IsNullOrEmpty(effect.defeatVoicePath))
				StartCoroutine(playCharacterVoice(effect.defeatVoicePath));
        }

		private IEnumerator playCharacterVoice(string voicePath) {

			// The voice starts half a second after the result appears.
			yield return new WaitForSeconds(0.5f);

			SoundManager.Get ().PlayGameSfx (SoundGroup.CHARACTER_VOICES, voicePath, false);
		}

        private void CreateTitleFrame()
        {
            GameObject temp = NGUITools.AddChild(gameObject, Resources.Load<GameObject>("GUIPrefabs/Result/TitleContainer"));
            // The view sits somewhere inside the container prefab. It must be initialized before
            // SetStar or SetResult, which use the arrays Init fills.
            titleFrame = temp.GetComponentInChildren<ResultTitleFrameView>();
            titleFrame.Init();
        }

        private void CreateModelParents()
        {
            string modelRootPath = "GUIPrefabs/Model_Root";
            GameObject prefab = Service.Get<RotAssetLoader>().Load<GameObject>(modelRootPath);
            // The root is instantiated without a parent, so copying the prefab's world position
            // into localPosition sets its world position.
            modelRoot = (Instantiate(prefab) as GameObject).GetComponent<ResultModelParents>();
            modelRoot.transform.localPosition = prefab.transform.position;

            // It stays hidden until ShowResult.
            modelRoot.Hide();
        }
        private void InitRewardFrame()
        {
            this.victoryFrame.Init();
            this.losingFrame.Init();
            InitVictoryFrame();
        }

        private void InitVictoryFrame()
        {
            // Passing true includes inactive children, so frames inside a hidden victory or losing
            // frame are initialized too.
            FrameVictoryRewardView[] frames = this.gameObject.GetComponentsInChildren<FrameVictoryRewardView>(true);
            for (int i = 0; i < frames.Length; ++i)
			{
                frames[i].Init(FrameCollectedRewardView.GetRewardPrefab());
            }
        }

        private void LoadModel(object characterObject, int index)
        {
            // create model
            Vector3 scale = (characterObject as GameObject).transform.localScale;
            // NGUITools.AddChild resets the child's scale to one, so the source model's scale is
            // saved before the call and restored after it.
            GameObject tempHero = NGUITools.AddChild(modelRoot.modelParents[index], characterObject as GameObject);
            tempHero.transform.localScale = scale;
            // Auto-play is turned off so that only the victory or lose coroutines start
            // animations.
            tempHero.animation.playAutomatically = false;

            // modify material
            Material clone = new Material(Resources.Load("Materials/Ingame/Character/Mat_hero_result") as Material);
            SkinnedMeshRenderer skinningRenderer = Tools.FindSkinnedMeshInAllChild(tempHero.transform);
            // The clone of the result material keeps the hero's own base texture, copied from its
            // current material.
            clone.SetTexture("_basetexture", skinningRenderer.material.GetTexture("_basetexture"));
            skinningRenderer.material = clone;
            // AddChild gives the hero its slot's layer; the skinned mesh object is moved to the
            // same layer.
            skinningRenderer.gameObject.layer = tempHero.layer;

            heroModels.Add(tempHero);
        }

        private void SetTimeLabel()
        {
            // Minutes and Seconds are components of the span, so 125 seconds shows as 2 and 5.
            TimeSpan ts = TimeSpan.FromSeconds(battleDuration);
            titleFrame.SetTimeLabel(string.Format(LocalizationText.PLAY_TIME, ts.Minutes, ts.Seconds));
        }

        private IEnumerator PlayVictoryAnim(GameObject go)
        {
            // Waits one frame before playing; Idle follows Victory through the animation queue.
            yield return null;
            go.animation.Play("Victory");
            go.animation.PlayQueued("Idle");
        }

        private IEnumerator PlayLoseAnim(GameObject go)
        {
            yield return null;
            go.animation.Play("Stun");
        }

        private void CheckTutorial(bool win)
        {
            // Only normal-mode dungeons that match one of the two tutorial trigger ids dispatch a
            // tutorial key, and the flag picks the win or lose key.
            DungeonInfo dInfo = Service.Get<DungeonData>().CurrentDungeon;
            //Tutorial 1.1
            if (dInfo.mode == DungeonMode.NORMAL)
            {
                if (dInfo.id == TutorialManager.MAP_1_1_TRIGGER)
                {
                    if (win)
                    {
                        Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_SCENARIO_WIN_1_1);
                    }
                    else
                    {
                        Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_SCENARIO_LOSE_1_1);
                    }
                }

                //Tutorial 1.2
                if (dInfo.id == TutorialManager.MAP_1_2_TRIGGER)
                {
                    if (win)
                    {
                        Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_SCENARIO_WIN_1_2);
                    }
                    else
                    {
                        Service.Get<TutorialManager>().Dispatch(TutorialKey.TUT_SCENARIO_LOSE_1_2);
                    }
                }
            }
        }

        public void GotoMap()
        {
            // The battle is left while its level's camera is still there, before the place changes.
            Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            // Modes not listed here only get the exit signal.
            switch (Service.Get<GameModeData>().CurrentMode)
            {            
                case GameMode.DUNGEON:
                    WorldMapTools.BackToWorldMap();
                    break;
                case GameMode.TOWER:
                    Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.TOWER);
                    break;
                case GameMode.DAILY:
                    Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.DAILY_BOSS);
                    break;
                case GameMode.DEFENSE:
                    Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.DEFENSE_MODE);
                    break;
                case GameMode.GUILD:
                    Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.GUILD_MAP);
                    break;
            }
        }

        protected override MethodClickAndroidBack MethodClickAndroidBack()
        {
            return global::MethodClickAndroidBack.None;
        }

        protected override void OnAndroidBack()
        {
            // Android back leaves the result screen through GotoMap.
            GotoMap();
        }
    }
}
