/*
 * A debug-only button: it is destroyed on wake outside debug builds, and otherwise each click
 * flips the shared isShowCam flag in GameStaticData.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.main.view
{
    public class DisableShowCamBtnView : MonoBehaviour
    {
        void Awake()
        {
            if (!DLog.isDebugBuild)
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }

        void OnClick()
        {
            Service.Get<GameStaticData>().isShowCam = !Service.Get<GameStaticData>().isShowCam;
        }
    }
}
