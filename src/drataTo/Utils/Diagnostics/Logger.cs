// The framework's logger; a new one registers itself with Service (see nFury.Utils.Diagnostics.Logger).
namespace drataTo.Utils.Diagnostics
{
	public class Logger : nFury.Utils.Diagnostics.Logger
	{
	}
}
