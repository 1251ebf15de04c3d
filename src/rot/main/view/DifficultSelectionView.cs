/*
 * A dropdown for dungeon difficulty. Options open and close via tweens, and a chosen difficulty
 * goes out on selectSignal and is shown on the label. The Activate coroutine takes the difficulty
 * from the current dungeon, or from the dungeon of the highest unlocked scenario, and forces that
 * option selected. isAutoActivate lets only one forced selection run at a time. A choice above
 * highestPlayableDifficult shows an error and is forced back to the highest playable difficulty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

namespace rot.main.view {

    public class DifficultSelectionView : View {
        public UILabel label;
        public UISprite arrow;
        public DifficultOptionView[] options;

        public Signal<int> selectSignal = new Signal<int>();

        private bool isAutoActivate;

        bool isOpened = true;

        public void Init() {
            for(int i = 0; i < options.Length; i++) {
                options[i].clickSignal.AddListener(OnSelectDifficult);
            }
            arrow.flip = UIBasicSprite.Flip.Nothing;
            StartCoroutine(Activate());
        }

        public void Refresh() {
            StartCoroutine(Activate());
        }

        IEnumerator Activate() {
            // Further Refresh calls wait here until ForceSelectDifficult clears the flag, so
            // forced selections run one after another.
            while(isAutoActivate) {
                yield return null;
            }
            isAutoActivate = true;

            yield return null;
            DungeonMode mode = Service.Get<GameStaticData>().dungeonMode;
            DungeonInfo curDungeon = Service.Get<DungeonData>().CurrentDungeon;
            int dif;
            if(curDungeon == null) {
                // With no current dungeon, the default is the difficulty of the highest unlocked
                // scenario in the current mode.
                dif = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(Service.Get<WorldMapData>().GetHighestUnlockedScenario(mode).scenarioId).difficult;
            } else {
                dif = curDungeon.difficult;
            }
            StartCoroutine(ForceSelectDifficult(dif));
        }

        void OnSelectDifficult() {
            SwitchPopup();
            ApplyValue();
        }

        void SwitchPopup() {
            for(int i = 0; i < options.Length; i++) {
                // A closed list plays the tweens forward to open, and an open one plays them in
                // reverse.
                if(!isOpened)
                    options[i].Activate();
                else
                    options[i].Deactivate();
            }
            isOpened = !isOpened;
            arrow.flip = isOpened ? UIBasicSprite.Flip.Vertically : UIBasicSprite.Flip.Nothing;
        }

        void HidePopup() {
            for(int i = 0; i < options.Length; i++) {
                options[i].DeactivateImmediately();
            }
            isOpened = false;
            arrow.flip = UIBasicSprite.Flip.Nothing;
        }

        void ApplyValue() {
            int optionValue = DifficultOptionView.optionID;
            // For example, with highestPlayableDifficult 2, choosing HELL (3) shows the error and
            // forces option 2 instead.
            if(optionValue > Service.Get<ConfigManager>().GetConstantConfig().highestPlayableDifficult) {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.DIFFICULT_LOCKED, LocalizationText.OK_UPCASE, null, 
                    ErrorPopupPriority.DEFAULT));
                StartCoroutine(ForceSelectDifficult(Service.Get<ConfigManager>().GetConstantConfig().highestPlayableDifficult));
                return;
            }
            selectSignal.Dispatch(optionValue);
            label.text = DifficultOptionView.value;
            // Adding 1 to alpha makes the label opaque whatever the option's own alpha.
            label.color = DifficultOptionView.color + new Color(0, 0, 0, 1);
        }

        void OnClick() {
            SwitchPopup();
        }

        IEnumerator ForceSelectDifficult(int dif) {
            yield return null;
            // dif must be from 1 to options.Length. This sets the toggle and the shared statics,
            // clears isAutoActivate, closes the list instantly, then runs ApplyValue so the
            // playable limit is still checked.
            options[dif - 1].GetComponent<UIToggle>().value = true;
            options[dif - 1].ApplyValue();
            isAutoActivate = false;
            HidePopup();
            ApplyValue();
        }
    }
}
