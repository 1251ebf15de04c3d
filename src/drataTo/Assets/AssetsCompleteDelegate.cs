// Called once a batch of asset loads has finished, with the caller's cookie.
namespace drataTo.Assets
{
	public delegate void AssetsCompleteDelegate(object cookie);
}
