/*
 * Chooses between downloading config through the download manager and dispatching the signal that
 * loads the cached config. IsDownload returns true, so Execute takes the download path.
 */
using rot.telvoDexager;
using rot.main.signals;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

public class CheckCacheOrDownloadConfigCmd : Command
{
    #region Inject
    [Inject]
    public LoadCacheConfigSignal loadCacheConfigSignal { get; set; }
    #endregion
 
    #region Override Methods
    public override void Execute()
    {
        if (IsDownload())
        {
            Service.Get<DownloadConfigManager>().StartDownloadConfig();
        }
        else
        {
            loadCacheConfigSignal.Dispatch();
        }
    }
    #endregion
    #region Private Methods
    private bool IsDownload()
    {
        return true;
    }
    #endregion
}
