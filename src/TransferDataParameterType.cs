/// <summary>
/// Three parameter roles, numbered SOURCE 0, TARGET 1 and RET 2.
/// </summary>
public enum TransferDataParameterType
{	SOURCE,
	TARGET,
	RET
}
