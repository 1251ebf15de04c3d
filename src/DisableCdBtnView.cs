/*
 * A debug-only button: each click calls DisableCd on the cooldown manager and flips whether the
 * skill cooldown system is enabled.
 */
using rot.main.telvodexager;
using rot.main.systems;
using drataTo.Utils.Core;
using UnityEngine;

public class DisableCdBtnView : MonoBehaviour
{
    void Awake()
    {
        // Outside debug builds the button's whole object is destroyed on wake.
        if (!DLog.isDebugBuild)
        {
            Object.Destroy(this.gameObject);
        }
    }

    void OnClick()
    {
        Service.Get<SkillCooldownManager>().DisableCd();

        bool isEnabled = Service.Get<Artemis.EntityWorld>().SystemManager.GetSystem<SkillCooldownSystem>().IsEnabled;
        Service.Get<Artemis.EntityWorld>().SystemManager.GetSystem<SkillCooldownSystem>().IsEnabled = !isEnabled;

    }
}
