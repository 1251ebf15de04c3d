/*
 * Strange mediator that hooks the injected start and stop auto-repeat signals to the matching
 * AutoRepeatButtonView handlers. OnRegister adds both listeners and OnRemove takes both away.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.main.signals;

namespace rot.main.autoRepeat
{
    public class AutoRepeatButtonMediator : strange.extensions.mediation.impl.Mediator
    {   
        [Inject]
        public AutoRepeatButtonView view { get; set; }

        [Inject]
        public StartAutoRepeatSignal StartAutoRepeatSignal { get; set; }

        [Inject]
        public StopAutoRepeatSignal StopAutoRepeatSignal { get; set; }

        public override void OnRegister()
        {
            StartAutoRepeatSignal.AddListener(view.OnStartAutoRepeat);
            StopAutoRepeatSignal.AddListener(view.OnStopAutoRepeat);
        }   

        public override void OnRemove()
        {
            StartAutoRepeatSignal.RemoveListener(view.OnStartAutoRepeat);
            StopAutoRepeatSignal.RemoveListener(view.OnStopAutoRepeat);
        }
        
        /// <summary>
        /// Removing the listeners when the GameObject is destroyed keeps the signals from calling
        /// into a destroyed view.
        /// </summary>
        void OnDestroy()
        {   
            OnRemove();
        }
    }
}
