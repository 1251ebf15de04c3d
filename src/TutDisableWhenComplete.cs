public enum TutDisableWhenComplete
{
	/// <summary>
	/// DISABLE is 0, so an unset value disables the object once the step is complete.
	/// </summary>
	DISABLE,	// 완료상태에서 비활성화
	ENABLE		// 완료상태에서 활성화
}
