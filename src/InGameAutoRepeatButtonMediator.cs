/*
 * Empty strange Mediator with no injected view or signal wiring.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.main.signals;
using rot.main.autoRepeat;

public class InGameAutoRepeatButtonMediator : strange.extensions.mediation.impl.Mediator
{
}
