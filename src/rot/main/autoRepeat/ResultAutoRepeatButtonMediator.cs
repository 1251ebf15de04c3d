/*
 * Strange mediator that subscribes ResultAutoRepeatButtonView's handlers to the injected stop and
 * start auto-repeat signals on register, and unsubscribes them on remove. OnDestroy runs the
 * removal as well, so the signals keep no handlers on a destroyed view.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.main.signals;

namespace rot.main.autoRepeat
{
    public class ResultAutoRepeatButtonMediator : strange.extensions.mediation.impl.Mediator
    {   
        [Inject]
        public ResultAutoRepeatButtonView view { get; set; }

        [Inject]
        public StopAutoRepeatSignal StopAutoRepeatSignal { get; set; }
      
        [Inject]
        public StartAutoRepeatSignal StartAutoRepeatSignal { get; set; }

        public override void OnRegister()
        {
            StopAutoRepeatSignal.AddListener(view.OnStopAutoRepeat);
            StartAutoRepeatSignal.AddListener(view.OnStartAutoRepeat);
        }   

        public override void OnRemove()
        {
            StopAutoRepeatSignal.RemoveListener(view.OnStopAutoRepeat);
            StartAutoRepeatSignal.RemoveListener(view.OnStartAutoRepeat);
        }
        
        void OnDestroy()
        {   
            OnRemove();
        }
    }
}
