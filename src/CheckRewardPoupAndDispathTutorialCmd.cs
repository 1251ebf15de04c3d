/*
 * If the given tutorial key is active, dispatches that tutorial. Otherwise it asks the
 * popup-notify manager to check popups for the scene type, passing an empty completion callback.
 */
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class CheckRewardPoupAndDispathTutorialCmd : Command
{
    #region Inject
    [Inject]
    public TutorialKey tutorialKey { get; set; }
    [Inject] 
    public SceneType SceneType { get; set; }
    #endregion

    #region Override Methods
    public override void Execute()
    {
        if (Service.Get<TutorialManager>().IsInTutorialWithKey(tutorialKey))
        {
            Service.Get<TutorialManager>().Dispatch(tutorialKey);
        }
        else
        {
            Service.Get<PopupNotifyManager>().Check(SceneType, new EventDelegate(() =>
            {

            }));
        }
    }
    #endregion
}
