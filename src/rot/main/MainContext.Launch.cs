/*
 * Part of the main signal context: its binding and launch hooks only call the base context, and
 * GetPaymentService builds a new GooglePlayPaymentService on every call.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.signal.impl;
using rot.main.telvodexager;
using rot.main.gamestate;
using rot.main.signals;

namespace rot.main
{
	public partial class MainContext : SignalContext
	{
		protected override void postBindings ()
		{
			base.postBindings ();
		}

		public override void Launch ()
		{
			base.Launch();
		}


		public IPaymentService GetPaymentService() {
			return new GooglePlayPaymentService();
		}
	}
}
