/*
 * One shared holder with a field for each kind of request. Each new request of a kind overwrites
 * the last one, and the accessors only read or write their field, with no checks.
 */
using System;
using rot.net.model.send;

// What the game asked the server last, kept so the reply can be matched to the request.
public class CacheServerRequestData
{
    public Action<PromptData[]> checkUserDataCallBack;
    public BindGameAccountToSocialParameter bindGameAccountToSocialParameter;
    public SendBindSocialAccount bindingSocialNetwork;
    public SendBuyItem buyItemRequest;
    public string changeDisplayName;
    public int claimCheckInGiftDay;
    public int claimNewbieGiftId;
    /// <summary>
    /// Starts at -1, unlike the other int ids, which stay 0 until set.
    /// </summary>
    public int claimFreeKeyId = -1;
    public int readMessageRequest;
    public string startPvpRequest;
    public SendUsingRaidTicketObject sendUsingRaidTicketObject;
    public SendTowerEnd towerEndRequest;
    public SendChangeFormation updateFormationRequest;
    public int claimGemAccumulationEventReward;
    /// <summary>
    /// Private, unlike the other fields, so only its getter and setter reach it.
    /// </summary>
    private UpdateResultDelayIAPSuccess updateResultDelayIAPSuccess;

    /// <summary>The id of the message asked to be read.</summary>
    public int GetReadMessageRequest()
    {
        return readMessageRequest;
    }

    /// <summary>The opponent the pvp start was asked against.</summary>
    public string GetStartPvpRequest()
    {
        return startPvpRequest;
    }

    public SendUsingRaidTicketObject GetSendUsindRaidTicketObject()
    {
        return sendUsingRaidTicketObject;
    }

    public void SetTowerEndRequest(SendTowerEnd send)
    {
        towerEndRequest = send;
    }

    public void SetUpdateFormationRequest(SendChangeFormation send)
    {
        updateFormationRequest = send;
    }

    /// <summary>
    /// Keeps the accumulation config id of the asked reward claim; a later claim overwrites it.
    /// </summary>
    public void SetSendClaimGemAccumulationEventReward(int accumulationConfigId)
    {
        claimGemAccumulationEventReward = accumulationConfigId;
    }

    public UpdateResultDelayIAPSuccess GetUpdateResultDelayIAPSuccess()
    {
        return updateResultDelayIAPSuccess;
    }

    public void SetUpdateResultDelayIAPSuccess(UpdateResultDelayIAPSuccess data)
    {
        updateResultDelayIAPSuccess = data;
    }
}
