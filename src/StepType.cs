/// <summary>
/// Names two step kinds, with TUTORIAL as 0 and STORY as 1.
/// </summary>
public enum StepType
{
	TUTORIAL,
	STORY
}
