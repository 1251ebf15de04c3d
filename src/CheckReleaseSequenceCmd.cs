/*
 * Holds a command sequence until the static data's retained-command list is empty. The coroutine
 * retains this command, polls once per frame and releases it when the list is empty.
 */
using System.Collections;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.telvodexager;

public class CheckReleaseSequenceCmd : Command
{
    #region Override Methods
    public override void Execute()
    {
        RotCoroutiner.StartCoroutine(Wait());
    }
    #endregion
    #region Private Methods
    private IEnumerator Wait()
    {
        Retain();
        while (Service.Get<GameStaticData>().GetRetainCmdList().Count > 0)
        {
            yield return null;
        }
        Release();
    }
    #endregion
}
