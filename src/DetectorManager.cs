// Keeps the game off devices too weak for it: fewer processor cores than it needs.
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class DetectorManager
{
	public const int MIN_PROCESSORS = 2;

	public DetectorManager()
	{
		Service.Set(this);
	}

	// Tells the player when the device is not supported.
	public bool DetectUnsupportDevice()
	{
		if (Environment.ProcessorCount >= MIN_PROCESSORS) return false;
		Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get("UNSUPPORTED_DEVICE"), LocalizationText.OK, null, ErrorPopupPriority.DEFAULT));
		return true;
	}
}
