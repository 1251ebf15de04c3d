// Called when an asset load fails, with the caller's cookie.
namespace drataTo.Assets
{
	public delegate void AssetFailureDelegate(object cookie);
}
