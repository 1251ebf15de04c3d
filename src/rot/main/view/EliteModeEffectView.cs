/*
 * Init reads the current dungeon mode from GameStaticData and passes it to RefreshDisplay; the
 * mediator also calls RefreshDisplay on mode changes.
 */
using UnityEngine;
using Core = drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.mediator;
using rot.main.telvodexager;
using rot.config;

namespace rot.main.view
{
	public class EliteModeEffectView : View
	{

		public EliteModeEffectView ()
		{
		}

		internal void Init ()
		{
			RefreshDisplay(Core.Service.Get<GameStaticData> ().dungeonMode);
		}

		internal void RefreshDisplay (DungeonMode mode)
		{
		}
	}
}
