/*
 * Data for a step reward request; the constructor sets only type and stepId, and the other fields
 * keep their defaults.
 */
using UnityEngine;

public class StepRewardRequest 
{
	public StepType type;
	public int stepId;
	public string additional;
	public bool isShowImmediately;
	
	public StepRewardRequest(StepType type, int stepId)
	{
		this.type = type;
		this.stepId = stepId;
	}
}
