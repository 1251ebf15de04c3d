// Base of the commands that handle a server extension response: the response object and the processor that reads it into a model.
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public abstract class ExtensionResponseBaseCommand : Command
{
	[Inject]
	public ISFSObject param { get; set; }

	[Inject]
	public NetworkPackageProcessing packageProcessing { get; set; }
}
