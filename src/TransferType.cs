// 클래스에 정의된 필드 값 전송 타입
public enum TransferType
{
	/// <summary>
	/// The PERCENT members pair with PLUS and MINUS. STRING and SKILL are not arithmetic.
	/// </summary>
	PLUS,			// 더한다.
	MINUS,			// 뺀다.
	PLUS_PERCENT,	// 더한다.(%)
	MINUS_PERCENT,	// 뺀다.(%)
	STRING,			// 문자열을 받는다.
	SKILL			// 스킬
}
