public enum TutAnchorObject
{
	/// <summary>
	/// NONE is 0 and is also default(TutAnchorObject), so an anchor that was never set means no UI
	/// object.
	/// </summary>
	NONE,	// NGUI 오브젝트 아님
	// 조이스틱
	BTN_JOYSTICK,
	BTN_ATTACK,
	
	BTN_SM_MEMBER_1,	// 캐릭터
	
	BTN_HERO_ITEM,
	
	MINING_INVENTORY_HIGHEST_CARD,	// 영웅 팩 인벤에서 가장 높은 등급의 카드 버튼
	
	HERO_INFO_ADD,	// 영웅 수치 증가 버튼
	
	/// <summary>
	/// TEAM_VIEW_SLOT0 comes much later in the list, so the slot number in a name does not match
	/// the member's position.
	/// </summary>
	TEAM_VIEW_SLOT1,
	TEAM_VIEW_SLOT2,
	
	TUT2_SUPPORTSTAT,
	BTN_BACK,	// 뒤로가기 버튼
	
	BTN_CAMPAIGN,	// 캠페인 버튼
	DUNGEON_NODE_1,	// 던전 #1
	DUNGEON_INFO_OK,	// 던전 팝업 확인
	
	BRIEFING_SELECT_MATE,	// 동료 선택
	BRIEFING_START,	// 브리핑 시작
	BTN_BATTLE,	// 전투 버튼
	
	BTN_TOWER,	// 타워 버튼
	TOWER_FLOOR_1,	// 타워 1층
	TOWER_REWARD,	// 타워 -> 보상
	
	EQUIPMENT_PREPAREDATA_4,
	BTN_EQUIPEQUIPMENT,	// 장비 버튼
	UPGRADE_MATERIAL_1,	// 강화 재료 1
	BTN_UPGRADE,		//	강화 버튼
	BTN_UPGRADE_CONFIRM,
	BTN_UPGRADESUCC_OK,
	BTN_ARENA_FORMATION,
	BTN_FORMATION_PREVIEW,
	BTN_FORMATION_SELECT,
	BTN_FORMATION_PREVIEW_CLOSE,	// Preview popup close btn
	TUT_EQUIPMENT_MATERIAL,
	BTN_CRAFT,			// 제작 버튼
	BTN_CONFIRM_OK,		// 확인버튼
	BTN_ITEMCRAFT,		// 품종제작하러가기
	BTN_CHANGEMODE_CRAFT,	// 일괄제작으로 변경하러가기
	COMBINE_MATERIAL_1,	// 합성 재료 1
	HEROINFO_COMBINE,	// 영웅정보 합성 버튼
	BTN_SELECT_COMBINESCROLL,	// 합성 스크롤 선택 버튼
	COMBINE_SCROLL_MATERIAL,	// 합성 스크롤 재료
	COMBINE_SCROLL_POPUP_CLOSE,	// 합성 스크롤 재료 화면 팝업 닫기
	COMBINE_MATERIAL_2,	// 합성 재료 2
	BTN_COMBINE,		// 합성 하기 버튼
	BTN_MINING,			// 탐광 버튼
	SELECT_MINING_TYPE,	// 일반탐광
	OM_TEAM_HIGHEST_CARD,	// 광물 생성 중일 때 보유 중인 가장 높은 등급의 카드 팀편성
	TEAM_FORMATION_FIRST_SLOT,	// 팀 편성 첫번째 슬롯
	BTN_SHOW_FORMATION_PREVIEW,	// 팀 편성 미리보기 버튼
	BTN_SELECT_FORMATION,	// 팀 편성 선택버튼
	BTN_MINING_OK,	// 탐광 OK 버튼
	BTN_SEARCH_MINE, // 탐광 - 광맥 검색 버튼
	BTN_ATTACK_MINE,
	BTN_SHOW_MINEGUARDTEAM,
	BTN_ARENA_FORMATION_OK,
	ARENA_TEAM_HIGHEST_CARD,	// 생성중인 아레나 팀편성에서 가장 높은 카드 버튼
	BTN_ARENA_RECORD,
	BTN_ARENA_SHOP,
	BTN_ARENA_RULE,
	BTN_ARENA_RANK,
	BTN_DUNGEON_TO_MAIN,	// 메인으로 가기 버튼

	BTN_HEROINFO_UPGRADE,	// 영웅상세에서 강화버튼
	UPGRADE_MAIN_CARD,
	COMBINE_CONFIRM_POPUP_OK,	// 영웅 합성 시, 최종 확인 팝업 확인 버튼
	ADD_MEMBER_1,	// 보유 카드 아무거나 클릭
	ADD_MEMBER_2,	// 보유 카드 아무거나 클릭
	UPGRADE_MATERIAL_2,
	UPGRADE_MATERIAL_3,	//	튜토리얼 재료3
	UPGRADE_MATERIAL_4,	//	튜토리얼 재료4
	UPGRADE_MATERIAL_5,	//	튜토리얼 재료5
	BTN_GOLDCHEST_VIEW,	//	골드 영웅 뽑기 버튼
	BTN_GOLDCHEST_BUY,	//	골드 영웅 뽑기 구매 버튼
	BTN_SHOPHEROES_OPENALL,	//	전부 뽑기
	BTN_SHOP_DRAW_CONTINUE,	//	팝업 계속하기
	BTN_PREMIUMCHEST_VIEW,	//	프리미엄 영웅 뽑기 버튼 
	BTN_BUY_NORMAL_HERO_TICKET,	//	일반 영웅 뽑기 구매 버튼
	BTN_SKILL1,	// 스킬 버튼
	BTN_GOHOME_INDUNGEON,	//	던전안에서 메인으로가기 (프록시로 팝업띄우기)
	BTN_EQUIPMENT_INVENTORY,	// Equipment menu
	BTN_EQUIPMENT_SELECT_SLOT,	//	장비 슬롯 선택버튼
	BTN_ENHANCE_EQUIPMENT,	//	장비 강화 버튼
	BTN_ENHANCE_CONFIRM,
	BTN_ENHANCE_CLOSE,
	
	/// <summary>
	/// DUNGEON_NODE_2 to DUNGEON_NODE_4 and DUNGEON_NODE_10 sit far from DUNGEON_NODE_1. Do not
	/// assume node members are numbered consecutively.
	/// </summary>
	DUNGEON_NODE_2,	// 던전 #2
	DUNGEON_NODE_3,	// 던전 #3
	DUNGEON_NODE_4,	// 던전 #4

	BTN_SHOP_HEROES,
	
	DUNGEON_NODE_10,	// 던전 #10
	
	BATTLE_MENU_TOWER,
	BTN_TOWER_START,
	
	HERO_INFO_CLOSE,
	
	EQUIPMENT_ENHANCE_MAIN,
	EQUIPMENT_ENHANCE_MATERIAL,
	
	BTN_CAMPAIGN_SCENARIO,
	
	CARD_PREPAREDATA_1,
	EQUIPMENT_PREPAREDATA_4_IN_USE,	// 장비 강화 튜토리얼의 착용중인 장비 가리키기
	
	BTN_CHANGE_SCENARIO_MODE,
	
	BTN_BATTLE_ARENA,
	BTN_ARENA_ENTER,
	ARENA_WIDGET_DEFENSE,
	
	FORMATION_WIDGET,
	BTN_EDIT_ARENA_DEFENSE,
	FORMATION_BUFF_WIDGET,
	FORMATION_ENHANCE_WIDGET,
	
	BTN_BATTLE_CRUSADE,
	CRUSADE_ISLAND_SELECT,
	
	BTN_BATTLE_MINING,
	BTN_SELECT_MINING_ID,
	MINING_SELECT_MODE_REGION,
	ELEMENT_COUNTER_CLOSE,	// 원소 상성 설명창 닫기 버튼
	HERO_ELEMENT_BUTTON,	// 원소마법 버튼
	CARD_LEADER,
	CARD_EDIT,
	CARD_INFO,
	BTN_SCENARIO_PLAY_AGAIN,
	SHOP_DRAW_ITEM_TAB,
	
	BTN_BUY_NORMAL_ITEM_TICKET,
	BTN_SCENARIO_NEXT,
	/// <summary>
	/// This member is declared after SLOT1 and SLOT2, so its numeric value is higher than theirs.
	/// </summary>
	TEAM_VIEW_SLOT0,
	DISASSEMBLE_MAIN_CARD,
	BTN_HEROINFO_DISASSEMBLE,	// 영웅상세의 분해버튼
	BTN_DISASSEMBLE_CONFIRM,	// 분해팝업의 확인버튼
	RECEIVE_GIFT_POPUP_CENTER_POINT,
	BTN_HEROINFO_RANKUP,
	BTN_RANKUP_CONFIRM,
	BTN_GUILD_CHECKIN,

	FRIEND_POPUP_NEWFRIEND_TAB,	// 신규친구 탭
	FRIEND_POPUP_BTN_ADD_FRIEND,	// 친구 추가 버튼
	FRIEND_POPUP_BTN_SEND_CLOVER,	// 클로버 보내기
	ARENA_FORMATION_POPUP_FIGHT,	// 전투 시작

	CRUSADE_ISLAND_BTN_FIGHT,	// 토벌전 전투 시작
	CAVE_TEAM_FORMATION_POPUP_BTN_FIGHT,	// 던전 시작
	
	MINING_SELECT_MODE_BTN_START,	// 광산 시작 버튼
	FORMATION_INFO_POPUP_BTN_ENHANCE,
	FORMATION_ENHANCE_CONFIRM_POPUP_BTN_CONFIRM,
	
	RAID_RESULT_BTN_HIDE,
	
	WIDGET_FIRE_ELEEMENT_COUNTER,
	
	BTN_MAINQUEST,
	BTN_COLLECT_MAINQUEST,
	BTN_HIDE_NEW_MAIN_QUEST,
	BTN_HIDE_MAIN_QUEST,
	WIDGET_MAINQUEST_INFO,
	
	TEAM_TO_HERO,	//	팀 에서 영웅 바로가기
	
	/// <summary>
	/// This is the last member. New anchors go after it so earlier members keep their numbers.
	/// </summary>
	HERO_TO_LEADER,	// 영웅에서 지휘관 설정하기

	// The new user's first shop products (NewDrawShopCardView): the item card and the equipment card.
	NEW_USER_SHOP_ITEM,
	NEW_USER_SHOP_EQUIP,
}
