/*
 * Declares parameterless result and selector signals, plus two small parameter classes that
 * ShowHeroSelectorPopupSignal and ShowResourceSelectorPopupSignal carry as their payloads. Each
 * parameter class just holds the two ints given to its constructor.
 */
using UnityEngine;
using strange.extensions.signal.impl;

namespace rot.main.signals
{
    public class OnResultTitleAnimEndSignal : Signal { }
    public class OnShowResultHeroExpSignal : Signal { }

    public class ShowHeroSelectorPopupSignal : Signal<HeroSelectorPopupParameters>
    {

    }
    public class ShowResourceSelectorPopupSignal : Signal<ResourceSelectorPopupParameters>
    {

    }
    public class ChangeRewardInSelectorSignal : Signal<int>
    {

    }

    public class OnChangeRewardInSelectorSignal : Signal { }
    /// <summary>
    /// Mutable holder whose constructor copies the selectorId and messId arguments into public
    /// fields; nothing checks either value.
    /// </summary>
    public class HeroSelectorPopupParameters
    {
        public int selectorId;
        public int messId;

        public HeroSelectorPopupParameters(int selectorId, int messId)
        {
            this.selectorId = selectorId;
            this.messId = messId;
        }
    }

    /// <summary>
    /// Same shape as HeroSelectorPopupParameters but a distinct type, so a resource selector signal
    /// cannot be dispatched with a hero selector object.
    /// </summary>
    public class ResourceSelectorPopupParameters
    {
        public int selectorId;
        public int messId;

        public ResourceSelectorPopupParameters(int selectorId, int messId)
        {
            this.selectorId = selectorId;
            this.messId = messId;
        }
    }
}
