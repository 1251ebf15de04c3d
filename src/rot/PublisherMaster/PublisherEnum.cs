// The publishers the game ships for.
namespace rot.PublisherMaster
{
	public enum PublisherEnum
	{
		TELBEFEN,
		belteVia,
		TalvoLio
	}
}
