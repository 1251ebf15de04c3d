/*
 * A selectable difficulty entry whose UITweener components animate it in and out. Clicking it or
 * calling ApplyValue copies its option number, label text and label color into static fields that
 * DifficultSelectionView reads.
 */
using UnityEngine;

namespace rot.main.view {
    public class DifficultOptionView : ButtonView {
        /// <summary>
        /// Values run 1 to 3. DifficultSelectionView indexes its options array with the value minus
        /// 1.
        /// </summary>
        public enum DifficultOption : int {
            NORMAL = 1,
            HARD,
            HELL
        }

        public DifficultOption option;
        /// <summary>
        /// These statics are shared by every instance and hold only the most recently applied
        /// option.
        /// </summary>
        public static int optionID;
        public static string value;
        public static Color color;

        UITweener[] tweens;
        UILabel label;

        protected override void Awake() {
            base.Awake();
            tweens = this.GetComponents<UITweener>();
            label = GetComponent<UILabel>();

            UIButtonColor btn = GetComponent<UIButtonColor>();
            if(btn) {
                // Disabling the NGUI hover and press tint leaves the label color under the tweens'
                // control.
                btn.enabled = false;
            }
        }

        public void Activate() {
            for(int i = 0; i < tweens.Length; i++) {
                tweens[i].ResetToBeginning();
                tweens[i].PlayForward();
            }

        }

        public void Deactivate() {
            for(int i = 0; i < tweens.Length; i++) {
                tweens[i].ResetToBeginning();
                tweens[i].PlayReverse();
            }
        }

        public void DeactivateImmediately() {
            for(int i = 0; i < tweens.Length; i++) {
                // Sample(0, false) snaps each tween to its start state with no animation.
                tweens[i].Sample(0, false);
            }
        }

        public override void OnClick() {
            // The statics are written before base.OnClick, so any handler reached from it reads
            // this option's values.
            ApplyValue();
            base.OnClick();
        }

        public void ApplyValue() {
            optionID = (int)option;
            value = label.text;
            color = label.color;
        }
    }
}
