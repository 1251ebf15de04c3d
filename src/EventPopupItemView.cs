/*
 * Event tab that shows only while GameEventTool returns event info for its configured type.
 */
using rot.tools.gameEvent;
using UnityEngine;

public class EventPopupItemView : AbsItemEnable {
    public GameEventType type;
    public override bool IsEnableEvent() {
        return GameEventTool.GetEventInfo(type) != null;
    }
}
