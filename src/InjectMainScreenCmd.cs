/*
 * Binds the injected MainScreenView under the name "MainPanel". This happens only when that named
 * binding is missing or resolves to a null instance.
 */
using strange.extensions.command.impl;
using rot.main.view;

public class InjectMainScreenCmd : Command {
	
	[Inject]
	public MainScreenView view { get; set; }

	public override void Execute() {
		bool bind = false;
		string mainPanel = "MainPanel";
		
		if (base.injectionBinder.GetBinding<MainScreenView>(mainPanel) == null ||
			base.injectionBinder.GetInstance<MainScreenView>(mainPanel) == null) {
			bind = true;
		}
			
		
		if (bind) {
			// A binding that exists but yields null is removed before the view is bound again.
			if (base.injectionBinder.GetBinding<MainScreenView>(mainPanel) != null) {
				base.injectionBinder.Unbind<MainScreenView>(mainPanel);
			}
			
	        base.injectionBinder.Bind<MainScreenView>().ToValue(view).ToName(mainPanel);
		}
    }
}
