/*
 * Holds the per-slot highlight effects. PlaySelection plays the step highlight tweens on each Roll
 * move, PlayFinal the landing highlight, and PlayClaim the particle system. GetFinalEffDuration
 * reports the first final tween's duration, which the popup waits out before claiming.
 */
using UnityEngine;

namespace rot.main.view
{
    public class SlotMachineSlotEffectView : MonoBehaviour
    {
        public GameObject selectionObj;
        public GameObject finalSelectObj;
        public ParticleSystem claimEffect;

        UITweener[] selectTweens;
        UITweener[] finalTweens;

        private void Awake()
        {
            selectTweens = Utils.GetTweens(selectionObj);
            finalTweens = Utils.GetTweens(finalSelectObj);
        }

        public void PlaySelection()
        {
            Utils.PlayTweens(selectTweens, true, true);
        }

        public void PlayFinal()
        {
            Utils.PlayTweens(finalTweens, true, true);
        }

        public void PlayClaim()
        {
            claimEffect.Play();
        }

        public float GetFinalEffDuration()
        {
            return finalTweens[0].duration;
        }
    }
}
