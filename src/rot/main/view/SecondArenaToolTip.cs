/*
 * Tooltip popup. Show activates it with the given text and starts a coroutine on RotCoroutiner.
 * One frame later, the coroutine places the tooltip at the current pointer position through
 * Utils.ToolTipAtPosition, using the mask and background widths.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace rot.main.view
{
    public class SecondArenaToolTip : BasePopup
    {
        public UILabel lb_text;
        public UIWidget bg;
        public UIWidget mask;

        public GameObject btn_close;

        protected override void Awake()
        {
            base.Awake();
            // Hide is attached directly as the click handler, so BasePopup's Hide takes a
            // GameObject.
            UIEventListener.Get(btn_close).onClick += Hide;
        }

        public void Show(string text) 
        {
            NGUITools.SetActive(gameObject, true);
            lb_text.text = text;

            RotCoroutiner.StartCoroutine(Delay());
        }

        IEnumerator Delay()
        {
            // Yielding null delays positioning until the next frame after the text is set.
            yield return null;
            SetPosition();
        }

        protected override MethodClickAndroidBack MethodClickAndroidBack()
        {
            return global::MethodClickAndroidBack.Close;
        }

        void SetPosition()
        {
            // Input.mousePosition is in screen pixels and is read when positioning runs, not when
            // Show was called.
            Utils.ToolTipAtPosition(transform, Input.mousePosition, mask.width, bg.width);
        }
    }
}
