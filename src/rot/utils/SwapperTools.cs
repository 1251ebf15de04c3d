// The hero a dungeon battle lets the player swap in (the entity the "Swapper" template builds); leaving the battle forgets it.
namespace rot.utils
{
	public static class SwapperTools
	{
		static int swapperEntityId = -1;

		public static void ClearSwapper()
		{
			swapperEntityId = -1;
		}
	}
}
