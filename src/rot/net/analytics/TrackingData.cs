// One analytics event: its category, action, label and value.
namespace rot.net.analytics
{
	/// <summary>
	/// Each field is readonly and set once by the constructor. A label left out becomes empty and a
	/// value left out becomes 0.
	/// </summary>
	public class TrackingData
	{
		public readonly string category;
		public readonly string action;
		public readonly string label;
		public readonly long value;

		public TrackingData(string category, string action, string label = "", long value = 0)
		{
			this.category = category;
			this.action = action;
			this.label = label;
			this.value = value;
		}

		public override string ToString()
		{
			// Joins the four parts with slashes. For example, the arena start event, which has no
			// label or value, prints Arena/StartBattle//0.
			return category + "/" + action + "/" + label + "/" + value;
		}
	}
}
