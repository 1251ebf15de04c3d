// Shows the main screen again, the one InjectMainScreenCmd bound as "MainPanel".
using rot.main.view;
using strange.extensions.command.impl;

public class ShowMainPanelPopupCmd : Command
{
	public override void Execute()
	{
		if (injectionBinder.GetBinding<MainScreenView>("MainPanel") != null)
		{
			MainScreenView view = injectionBinder.GetInstance<MainScreenView>("MainPanel");
			if (view != null)
			{
				view.Show();
			}
		}
	}
}
