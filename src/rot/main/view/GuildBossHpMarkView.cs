/*
 * Sets the HP mark bar to the given fraction.
 */
namespace rot.main.view
{
    public class GuildBossHpMarkView : strange.extensions.mediation.impl.View
    {
        public UIProgressBar bar;

        public void InitHp(float percent)
        {
            bar.value = percent;
        }
    }
}
