// Called when an asset load succeeds, with the loaded asset and the caller's cookie.
namespace drataTo.Assets
{
	public delegate void AssetSuccessDelegate(object asset, object cookie);
}
