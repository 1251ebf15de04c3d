/*
 * How targets are picked: manually, or automatically at two levels.
 */
namespace rot.main.views {
	public enum AutoTargetMode {
		Manual,
		Normal,
		High
	}
}
