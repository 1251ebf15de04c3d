// The service locator under the framework's older namespace: the same store as drataTo.Utils.Core.Service.
namespace nFury.Utils.Core
{
	public static class Service
	{
		public static T Get<T>()
		{
			return drataTo.Utils.Core.Service.Get<T>();
		}
	}
}
