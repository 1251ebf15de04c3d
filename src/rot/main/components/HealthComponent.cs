// A battle entity's health: its maximum, what is left, and whether it takes no damage.
using Artemis.Interface;

namespace rot.main.components
{
	public class HealthComponent : IComponent
	{
		public float MaxHealth { get; set; }
		public float CurHealth { get; set; }
		public bool Immunity { get; set; }

		public HealthComponent(float maxHealth)
		{
			MaxHealth = CurHealth = maxHealth;
		}
	}
}
