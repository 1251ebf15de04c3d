/// <summary>
/// 텍스트 클릭시 팝업 응답 타입
/// </summary>
public enum TextClickResponseType
{
	/// <summary>
	/// NONE is 0, so an unset value means no popup response.
	/// </summary>
	NONE,
	HERO,
	ITEM
}
