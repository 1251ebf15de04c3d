/*
 * Shows or hides its own game object through NGUI; the HUD container mediator calls Hide when the
 * battle scene exits.
 */
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class HUDContainerView : View
    {
        internal void Show()
        {
            NGUITools.SetActive(this.gameObject, true);
        }

        internal void Hide()
        {
            NGUITools.SetActive(this.gameObject, false);
        }
    }
}
