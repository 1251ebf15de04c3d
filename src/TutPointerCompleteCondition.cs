public enum TutPointerCompleteCondition
{	CLICK_ANY_WHERE,	// 아무거나 눌렀을 때
    TARGET_HAS_COLLIDE,	// 대상에 충돌체가 있는 경우
    DISABLE_TARGET_COLLIDE	// 대상의 충돌체를 비활성화하면
}
