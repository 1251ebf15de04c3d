/*
 * Declares a StrangeIoC Mediator subclass with no members of its own.
 */
using strange.extensions.mediation.impl;
using rot.main.telvodexager;
using rot.main.view;
using rot.main.signals;
using strange.extensions.context.api;

public class ReleaseNewHeroMaterialMediator : Mediator
{
}
