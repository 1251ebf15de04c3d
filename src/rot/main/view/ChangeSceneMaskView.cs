/*
 * Black and white screen overlays driven by NGUI alpha tweens. Init must run first to attach Hide
 * to the white tween's finish, so a flash hides itself when done.
 */
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class ChangeSceneMaskView : View
    {
        public TweenAlpha blackTweener;
        public TweenAlpha whiteTweener;

        private EventDelegate del;

        public void Init ()
        {
            // The delegate names Hide by string, so renaming that method breaks it.
            this.del = new EventDelegate(this, "Hide");
            this.whiteTweener.AddOnFinished(this.del);
        }

        internal void FadeIn(float duration)
        {
            this.Show(true);
            // Hide is detached from the black tween so the faded-in mask stays up.
            this.blackTweener.RemoveOnFinished(this.del);
            this.blackTweener.PlayForward();
        }

        internal void FadeOut(float duration)
        {
            // Reattached here so that both overlays switch off when the reversed fade ends.
            this.blackTweener.AddOnFinished(this.del);
            this.blackTweener.PlayReverse();
        }

        internal void Flash()
        {
            this.Show(false);
            this.whiteTweener.ResetToBeginning();
            this.whiteTweener.PlayForward();
        }

        private void Show (bool value)
        {
            if (value)
                this.blackTweener.gameObject.SetActive(true);
            else
                this.whiteTweener.gameObject.SetActive(true);
        }

        public void Hide ()
        {
            this.blackTweener.gameObject.SetActive(false);
            this.whiteTweener.gameObject.SetActive(false);
        }
    }
}
