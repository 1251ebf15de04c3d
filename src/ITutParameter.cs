/*
 * Contract for tutorial step settings: a TutType, a title and an enable delay.
 */
using rot.main;

public interface ITutParameter
{
	TutType type { get; set; }
	string tittle { get; set; }
	float delayEnable { get; set; }
}
