// The hopscotch signals reached through Service.Get<HopscotchXSignalManager>().
using drataTo.Utils.Core;

namespace rot.main.hopscotchX
{
	/// <summary>
	/// Other code reaches these signals through Service.Get, not through injection.
	/// </summary>
	public class HopscotchXSignalManager
	{
		[Inject] public ShowHopscotchXPopupSignal showHopscotchXPopupSignal { get; set; }

		/// <summary>
		/// Call only after injection, so anyone fetching this manager from Service finds its popup
		/// signal already set.
		/// </summary>
		public void Initialization()
		{
			Service.Set<HopscotchXSignalManager>(this);
		}
	}
}
