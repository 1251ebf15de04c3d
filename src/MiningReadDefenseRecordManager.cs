/*
 * Sends one read request per mine defense record and counts the replies through Collected. Once
 * every record has replied, a result popup is shown whose confirm step marks those records claimed
 * and stores the new key count. SendReadRecord must come first, because it resets the counters and
 * sets the list that Collected counts against.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using rot.net.model;
using UnityEngine;

public class MiningReadDefenseRecordManager {
    int collap = 0;
    int count = 0;
    List<MineDefenseRecord> records = new List<MineDefenseRecord>();
    
    public MiningReadDefenseRecordManager() {
        Service.Set(this);
    }
    
    /// <summary>
    /// With an empty list nothing is sent, and the counters are still reset.
    /// </summary>
    public void SendReadRecord(List<MineDefenseRecord> records) {
        collap = 0;
        count = 0;
        this.records = records;
        if (this.records.Count > 0)
        {
            SendRequest();
        }
    }

    private void SendRequest() {
        for (int i = 0; i < records.Count; i++) {
            Service.Get<SignalManager>().sendMiningReadDefenseRecordSignal.Dispatch(records[i].id);
        }
    }
    
    /// <summary>
    /// Each reply adds the configured bonus, e.g. 3 records with a bonus of 2 give collap 6 after
    /// the third call, which then finishes.
    /// </summary>
    public void Collected(int receivedKeyCount, int currentKeyCount) {
        collap += Service.Get<ConfigManager>().GetConstantConfig().offlineModeKeyBonusForReadingDefenseLog;
        ++count;
        if (count == records.Count) {
            FinishCollapse(receivedKeyCount, currentKeyCount);
        }
    }

    private void FinishCollapse(int receivedKeyCount, int currentKeyCount) {
        EventDelegate del = new EventDelegate(() => {
            MineDefenseRecord[] mineList = Service.Get<UserData>().miningData.defenseRecords;
            for (int i = 0; i < mineList.Length; i++) {
                if (records.Contains(mineList[i])) {
                    mineList[i].isClaimed = true;
                }
            }
            
            Service.Get<UserData>().SetOfflineModeKey(currentKeyCount);
            Service.Get<SignalManager>().updateOfflineModeLogSignal.Dispatch();
        });

        // The accumulated bonus is shown only when receivedKeyCount is 30 or less; otherwise 0 is
        // shown.
        int resultCollap = receivedKeyCount <= 30 ? collap : 0;
        Service.Get<SignalManager>().showReadOmRecordResultPopupSignal.Dispatch(resultCollap, del);
    }
}
