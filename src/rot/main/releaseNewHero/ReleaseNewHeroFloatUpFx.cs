/*
 * Plays a floating text effect. It sets the label, relayouts the label and icon table for the new
 * text width, then plays the tween forward.
 */
using UnityEngine;

namespace rot.main.releaseNewHero
{
    public class ReleaseNewHeroFloatUpFx : MonoBehaviour
    {

        public UIPlayTween tween;
        public UITable table;
        public UILabel lb_text;
        public UISprite icon;
        public void Play(string text)
        {
            lb_text.text = text;
            // Relayout happens before the tween starts, so the text is positioned when it begins
            // to move.
            table.Reposition();

            tween.Play(true);
        }
    }
}
