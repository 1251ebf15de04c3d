/*
 * Mediator with no members, adding nothing to the base Mediator.
 */
using UnityEngine;

public class SelectSocialDataWarningPopupMediator : strange.extensions.mediation.impl.Mediator {
}
