/*
 * Stores the injected PvP start parameter in the shared static data, then dispatches the finish
 * signal with its scene name. Listeners that handle the signal can therefore read the stored
 * parameter.
 */
using rot.main.signals;
using rot.main.parameter;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.main.telvodexager;

public class CacheStartPvpParameterCmd : Command
{
    #region Inject
    [Inject]
    public StartPvPParameter parameter { get; set; }
    [Inject]
    public FinishSaveStartPvpDataSignal finishSaveStartPvpDataSignal { get; set; }
    #endregion
    
    #region Override Methods
    public override void Execute()
    {
        Service.Get<GameStaticData>().startPvPParameter = parameter;
        finishSaveStartPvpDataSignal.Dispatch(parameter.sceneName);
    }
    #endregion
}
