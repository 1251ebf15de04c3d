// Hands a battle entity's health and side on to its HUD (damage text and health bar over its head).
using Artemis.Interface;
using rot.main.view;
using utils.hudtext;

namespace rot.main.components
{
	public class HUDMediatorComponent : IComponent
	{
		HUDView view;

		public HUDMediatorComponent(HUDView view)
		{
			this.view = view;
		}

		public void SetIsAlly(bool isAlly)
		{
			view.SetIsAlly(isAlly);
		}

		public void SetHpInit(float curHp, float maxHp)
		{
			view.ChangeHp(curHp, maxHp);
		}

		// A hit or a heal: the change shows over the unit and the bar follows.
		public void ChangeHp(ChangeHpParameter param)
		{
			view.ChangeHp(param);
		}

		public void SetActive(bool active)
		{
			view.SetActive(active);
		}

		// Once shown, the HUD no longer hides itself after a while.
		public void ForceAlwaysVisible()
		{
			view.ForceSetupUpdateVisible(false);
		}

		public void Remove()
		{
			view.Remove();
		}
	}
}
