// Registers the crusade battle's systems: a crusade is fought as an arena battle is.
namespace rot.command
{
	public class InitCrusadeSystemsCmd : InitPvpSystemsCmd
	{
	}
}
