/*
 * Clears the swapper state through the static SwapperTools helper.
 */
using rot.utils;
using strange.extensions.command.impl;

namespace rot.command
{
	public class ClearSwapperEntityCmd : Command
	{
        #region Override Methods
        public override void Execute ()
		{
			SwapperTools.ClearSwapper();
		}
        #endregion
	}
}
