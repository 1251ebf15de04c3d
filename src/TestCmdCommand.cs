/*
 * Test handler for an extension response: it decodes param into a TestModel with packageProcessing
 * and logs the model's content. None of the injected send signals are dispatched.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// Gets param and packageProcessing from ExtensionResponseBaseCommand.
/// </summary>
public class TestCmdCommand: ExtensionResponseBaseCommand {

    [Inject]
    public SendHeroAddSignal sendHeroAddSignal { get; set; }
	
	[Inject]
	public SendHeroDismissSignal sendHeroDismissSignal { get; set; }

	[Inject]
	public SendHeroSwitchSignal heroSwitchSignal { get; set; }

	[Inject]
	public SendHeroUpdateTeamSignal heroUpdateTeamSignal { get; set; }

	[Inject]
	public SendDownloadConfigRequestSignal sendDownloadConfigSignal { get; set; }

	[Inject]
	public SendScenarioBattleStartSignal sendScenarioBattleStartSignal { get; set; }

	[Inject]
	public SendTeamSelectSignal sendTeamSelectSignal { get; set; }

    public TestCmdCommand()
    {
        
    }

    public override void Execute() {
        TestModel testModel = packageProcessing.processReceivedPackage<TestModel>(param);
        DLog.Log("Content: " + testModel.content);
    }
}
