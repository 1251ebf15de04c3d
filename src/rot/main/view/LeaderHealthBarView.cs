// The battle's health bar at the top of the screen: hidden until activated, then its slider shows
// the share of health left.
using strange.extensions.mediation.impl;

namespace rot.main.view
{
    public class LeaderHealthBarView : View
    {
        public UISlider[] slider;

        public virtual void Activate()
        {
            NGUITools.SetActive(gameObject, true);
        }

        public virtual void ChangeHpBarValue(float curHp, float maxHp)
        {
            slider[0].value = curHp / maxHp;
        }
    }
}
