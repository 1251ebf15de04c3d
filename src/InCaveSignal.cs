/*
 * Declares the mining and cave signals as empty Signal subclasses. Some are parameterless and some
 * carry arguments: int arrays, an int, a bool, a PvP start parameter, or gold and gem sync
 * parameters. Listeners receive Dispatch's arguments in the order of the type parameters.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;

/// <summary>
/// Carries an int array; GoldCavePlunderResultSignal has the same payload type but is a different
/// class, so the two cannot substitute for one another.
/// </summary>
public class AddNewGoldCaveSignal : Signal<int[]>
{

}
public class AddNewGoldCavePlunderSignal : Signal
{
    
}

public class ShowOfflineModePopupSignal : Signal
{

}

public class UpdateCaveArrowAndTittleSignal : Signal<int>
{

}

public class StartCaveBattleSignal : Signal<rot.main.parameter.StartPvPParameter>
{

}

public class MineProducedUpdateSignal:Signal
{

}

public class ShowOfflineModeLogPopupSignal : Signal
{

}

public class FinishCaveBattleSignal : Signal<bool>
{

}

public class SendCaveBattleStartSuccessSgnal : Signal
{

}

public class UpdateOfflineModeLogSignal : Signal
{

}

/// <summary>
/// Dispatch takes an int first and then an EventDelegate, and listeners receive them in that order.
/// </summary>
public class ShowReadOMRecordResultPopupSignal : Signal<int, EventDelegate>
{

}
public class ShowOfflineModeRulePopupSignal : Signal
{
}

/// <summary>
/// The gold parameter comes first and the gem parameter second, matching the order of the type
/// arguments.
/// </summary>
public class ShowMiningClaimRewardPopupSignal : Signal<UserSyncGoldParameter, UserSyncGemParameter>
{

}

public class ShowMyMineProgressPopupSignal : Signal
{
}
public class ShowMineSelectModeSignal : Signal<int>
{

}

public class HideMineSelectModeSignal : Signal
{

}
public class UpdateMyMineViewSignal : Signal
{

}

public class ShowMyMinePlunderPopupSignal : Signal
{
    
}

public class ShowMyMineMemberTeamPopupSignal : Signal<ShowMyMineMemberParameter>
{
    
}

public class GoldCavePlunderResultSignal : Signal<int[]>
{

}
