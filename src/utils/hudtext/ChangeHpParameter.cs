// One change of a unit's health for its HUD: by how much (above 0 heals), of what element and style, whether it was critical, dodged or met immunity, and the health after it.
namespace utils.hudtext
{
	public class ChangeHpParameter
	{
		public float healthChangeAmount;
		public ElementType element;
		public HUDTextType elementCounter;
		public bool isCritical;
		public bool isDodge;
		public bool isImmu;
		public float curHp;
		public float maxHp;
	}
}
