/*
 * Survives scene loads and, once the current scene is the city or the world map, waits one frame,
 * shows the "secret shop opened" notice popup with an OK button and a no-op callback, then
 * destroys itself.
 */
using System.Collections;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class NotiSecretShopContainerView : MonoBehaviour 
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

	void Update () 
    {
        if (Service.Get<GameStaticData>().currentScene == SceneType.CITY || Service.Get<GameStaticData>().currentScene == SceneType.WORLDMAP)
        {
            StartCoroutine(Delay());
        }
	}

    IEnumerator Delay()
    {
        // Shows the popup one frame after the scene check has passed.
        yield return null;
        EventDelegate del = new EventDelegate(() =>
        {
        });
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NOTI_SECRET_SHOP_OPENED,
            LocalizationText.OK_UPCASE, del, ErrorPopupPriority.DEFAULT));
        Destroy(gameObject);
    }
}
