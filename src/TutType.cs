public enum TutType
{
	/// <summary>
	/// DIALOG is 0 and NONE is the last member, so an unset TutType means a dialog, not NONE.
	/// </summary>
	DIALOG,		// 다이얼로그
	POINTER,	// 포인터(화살표)
	NONE
}
