using System;
using System.Linq;

namespace Fiesta.Game.Networking.PacketTypes
{
    #region Enum
    /// <summary>
    /// Message codes for character login, data load, stats, marriage, tutorial and related traffic.
    /// Each value is a ushort sent as the message number, so a member's number must match what the
    /// client, zone, world and database peers use. Renumbering or reordering an entry changes the
    /// wire value.
    /// </summary>
    public enum CHAR : ushort
    {
        /// <summary>
        /// Lowest code of this list. The list runs upward from here, with gaps where no number is
        /// assigned. Leave the gaps unfilled unless every peer agrees on the new number.
        /// </summary>
        NULL = 1024, //W->C (흠?)
        LOGIN_REQ = 1025, //C->W 로그인 요청
        LOGINFAIL_ACK = 1026, //W->C 로그인 실패
        LOGIN_ACK = 1027, //W->C 로그인 성공
        CHARDATA_REQ = 1028, //C->W 캐릭터 데이터 요청
        CHARDATA_ACK = 1029, //W->C 캐릭터 데이터 반환
        CHARDATAFAIL_ACK = 1030, //W->C 캐릭터 데이터 요청 실패
        BASE_CMD = 1031, //W->C 케릭터 기본 정보
        SHAPE_CMD = 1032, //W->C
        QUEST_DOING_CMD = 1034, //W->C
        QUEST_DONE_CMD = 1035, //W->C
        ABSTATE_CMD = 1036, //W->C
        SKILL_CMD = 1037, //W->C
        SKILL_PASSIVE_CMD = 1038, //W->C
        HOUSE_CMD = 1039, //W->C
        FRIEND_CMD = 1040, //W->C
        MASPUP_CMD = 1041, //W->C
        GUILD_CMD = 1042, //W->C
        EMBLEM_CMD = 1043, //W->C
        PET_CMD = 1044, //W->C
        ARENA_CMD = 1045, //W->C
        SEAWAR_CMD = 1046, //W->C
        ITEM_CMD = 1047, //W->C
        CHESTINFO_CMD = 1048, //W->C
        CHARTITLE_CMD = 1049, //W->C
        KQMAP_CMD = 1050, //W->C
        CHARGEDBUFF_CMD = 1051, //W->C
        /// <summary>
        /// The ZONE_ block from here to ZONE_CHARGEDBUFF_CMD mostly repeats the client-facing *_CMD
        /// entries above, but for the world-to-zone hop. Adding a data kind to one block usually
        /// means adding a matching entry to the others.
        /// </summary>
        ZONE_CHARDATA_REQ = 1052, //Z->W 캐릭터 데이터 요청
        ZONE_CHARDATA_ACK = 1053, //W->Z 캐릭터 데이터 반환
        ZONE_CHARDATAFAIL_ACK = 1054, //W->Z 캐릭터 데이터 요청 실패
        ZONE_BASE_CMD = 1055, //Z->C라고 적혀있지만 W->Z가 맞음
        ZONE_SHAPE_CMD = 1056, //W->Z
        ZONE_QUEST_DOING_CMD = 1057, //W->Z
        ZONE_QUEST_DONE_CMD = 1058, //W->Z
        ZONE_ABSTATE_CMD = 1059, //W->Z
        ZONE_SKILL_CMD = 1060, //W->Z
        ZONE_PASSIVE_CMD = 1061, //W->Z
        ZONE_HOUSE_CMD = 1062, //W->Z
        ZONE_FRIEND_CMD = 1063, //W->Z
        ZONE_MASPUP_CMD = 1064, //W->Z
        ZONE_GUILD_CMD = 1065, //W->Z
        ZONE_EMBLEM_CMD = 1066, //W->Z
        ZONE_PET_CMD = 1067, //W->Z
        ZONE_ARENA_CMD = 1068, //W->Z
        ZONE_SEAWAR_CMD = 1069, //W->Z
        ZONE_ITEM_CMD = 1070, //W->Z
        ZONE_CHESTINFO_CMD = 1071, //W->Z
        ZONE_GAME_CMD = 1072, //W->Z
        ZONE_CHARTITLE_CMD = 1073, //W->Z
        ZONE_CHARGEDBUFF_CMD = 1074, //W->Z
        /// <summary>
        /// The comment on ZONE_BASE_CMD above gives W-&gt;Z rather than its first-written
        /// direction. The comments record the intended sender, so route by the code in use.
        /// </summary>
        CENCHANGE_CMD = 1075, //W->C
        BASEPARAMCHANGE_CMD = 1076, //W->C
        CHANGEPARAMCHANGE_CMD = 1077, //W->C
        LOGIN_DB = 1078, //W->DB
        LOGOUT_DB = 1079, //DB->W
        /// <summary>
        /// The CLIENT_ block follows the same order as the ZONE_ block: BASE, SHAPE, QUEST_DOING,
        /// QUEST_DONE and so on. The ZONE_ block holds EMBLEM, PET and CHESTINFO entries that this
        /// block does not.
        /// </summary>
        CLIENT_BASE_CMD = 1080,
        CLIENT_SHAPE_CMD = 1081,
        CLIENT_QUEST_DOING_CMD = 1082,
        CLIENT_QUEST_DONE_CMD = 1083,
        CLIENT_ABSTATE_CMD = 1084,
        CLIENT_SKILL_CMD = 1085,
        CLIENT_PASSIVE_CMD = 1086,
        CLIENT_HOUSE_CMD = 1087,
        CLIENT_FRIEND_CMD = 1088,
        CLIENT_MASPUP_CMD = 1089,
        CLIENT_GUILD_CMD = 1090,
        CLIENT_EMBLEM_CMD = 1091,
        CLIENT_PET_CMD = 1092,
        CLIENT_ARENA_CMD = 1093,
        CLIENT_SEAWAR_CMD = 1094,
        CLIENT_ITEM_CMD = 1095,
        CLIENT_GAME_CMD = 1096,
        CLIENT_CHARTITLE_CMD = 1097,
        CLIENT_CHARGEDBUFF_CMD = 1098,
        REGISTNUMBER_REQ = 1099, //Z->C 주민등록번호 등록 요청
        REGISTNUMBER_ACK = 1100, //C->Z 주민등록번호 등록 완료
        DEADMENU_CMD = 1101, //W->C 케릭터 사망 메뉴 표시
        REVIVE_REQ = 1102, //Z->C 케릭터 부활 요청
        REVIVESAME_CMD = 1103, //W->Z 현재 맵에서 케릭터 부활
        REVIVEOTHER_CMD = 1104, //W->Z 다른 맵으로 케릭터 부활
        /// <summary>
        /// Numbers 1105 to 1108 are not assigned in this list, so PROMOTE_REQ starts at 1109.
        /// </summary>
        PROMOTE_REQ = 1109, //C->Z 케릭터 전직 요청
        CLASSCHANGE_REQ = 1110, //C->Z 케릭터 클래스 체인지 요청
        CLASSCHANGE_ACK = 1111, //W->Z 케릭터 클래스 체인지 허가
        CLASSCHANGE_CMD = 1112, //W->C 케릭터 클래스 체인지 반영
        PROMOTE_ACK = 1113, //W->Z 케릭터 전직 허가
        SOMEONEPROMOTE_CMD = 1114, //W->Z 케릭터 전직 반영
        STAT_REMAINPOINT_CMD = 1115, //W->C 케릭터 잔여 포인트 처리?
        /// <summary>
        /// Each stat change is a chain of codes. The client asks the zone (REQ), the zone asks the
        /// database (DB_REQ), and the database replies with SUC or FAIL (DB_ACK). The zone then
        /// forwards the matching SUC or FAIL to the client (ACK). A handler for one link expects
        /// the next code in that chain.
        /// </summary>
        STAT_INCPOINT_REQ = 1116, //C->Z 케릭터 스탯 증가 요청
        STAT_INCPOINT_DB_REQ = 1117, //Z->DB 케릭터 스탯 증가 요청
        STAT_INCPOINTSUC_DB_ACK = 1118, //DB->Z 케릭터 스탯 증가 성공
        STAT_INCPOINTSUC_ACK = 1119, //Z->C 케릭터 스탯 증가 성공
        STAT_INCPOINTFAIL_DB_ACK = 1120, //DB->Z 케릭터 스탯 증가 실패
        STAT_INCPOINTFAIL_ACK = 1121, //Z->C 케릭터 스탯 증가 실패
        STAT_DECPOINT_REQ = 1122, //C->Z 케릭터 스탯 감소 요청
        STAT_DECPOINT_DB_REQ = 1123, //Z->DB 케릭터 스탯 감소 요청
        STAT_DECPOINTSUC_DB_ACK = 1124, //DB->Z 케릭터 스탯 감소 성공
        STAT_DECPOINTSUC_ACK = 1125, //Z->C 케릭터 스탯 감소 성공
        STAT_DECPOINTFAIL_DB_ACK = 1126, //DB->Z 케릭터 스탯 감소 실패
        STAT_DECPOINTFAIL_ACK = 1127, //Z->C 케릭터 스탯 감소 실패
        /// <summary>
        /// _RNG codes are relayed through more than one server, as the C-&gt;Z-&gt;W and
        /// W-&gt;Z-&gt;C notes show. The same number is used on every hop.
        /// </summary>
        PLAYERSEARCH_RNG = 1128, //C->Z->W 유저 위치 찾기 요청
        PLAYERFOUND_RNG = 1129, //W->Z->C 유저 위치 응답
        PLAYERSUMMON_RNG = 1130, //C->Z->W 유저 소환 요청
        KICKPLAYEROUT_RNG = 1131, //C->Z->W 유저 추방 요청
        PLAYERBANNED_RNG = 1132, //C->Z->W 유저 밴 요청
        SOMEONEGUILDCHANGE_CMD = 1134, //W->Z(일 수도 있음) 길드 변경 요청
        FAMECHANGE_CMD = 1135, //W->C 명성치 증가
        FAMESAVE_CMD = 1136, //W->C 명성치 저장?
        LOGOUTREADY_CMD = 1137, //W->C 로그아웃이 준비되어 있음
        LOGOUTCANCEL_CMD = 1138, //W->C 로그아웃 취소
        EXP_CHANGED_CMD = 1139, //W->C 경험치가 변경됨
        LEVEL_CHANGED_CMD = 1140, //W->C 레벨이 변경됨
        DATATRANSMISSION_RNG = 1141, //C->Z->W 데이터 전송 요청
        GET_ITEMLIST_BY_TYPE_REQ = 1142, //C->Z 인벤토리 아이템 정렬 요청
        GET_ITEMLIST_BY_TYPE_ACK = 1143, //Z->C 인벤토리 아이템 정렬 반영
        SET_STYLE_REQ = 1144, //C->Z 스타일 설정 요청
        SET_STYLE_ACK = 1145, //Z->C 스타일 설정 반영
        SET_STYLE_DB_REQ = 1146, //Z->DB 스타일 설정 요청
        SET_STYLE_DB_ACK = 1147, //DB->Z 스타일 설정 반영
        SET_STYLE_GET_INFO_REQ = 1148, //C->Z 스타일 정보 요청
        SET_STYLE_GET_INFO_ACK = 1149, //Z->C 스타일 정보 반영
        SET_STYLE_GET_INFO_DB_REQ = 1150, //Z->DB 스타일 정보 요청
        SET_STYLE_GET_INFO_DB_ACK = 1151, //DB->Z 스타일 정보 반영
        WEDDINGDATA_REQ = 1152, //C->Z 결혼 데이터 요청
        WEDDINGDATA_ACK = 1153, //Z->C 결혼 데이터 반영
        WEDDINGDATA_CMD = 1154, //W->? 결혼 데이터 반영
        WEDDING_PROPOSE_REQ = 1155, //C->Z->W 결혼 요청
        WEDDING_PROPOSE_ACK = 1156, //W->Z->C 결혼 요청
        WEDDING_PROPOSE_CANCEL_REQ = 1157, //C->Z->W 결혼 요청 취소
        WEDDING_PROPOSE_CANCEL_ACK = 1158, //W->Z->C 결혼 요청 취소
        WEDDING_ESCAPE_DIVORCE_REQ = 1159, //C->Z->W 이혼 요청
        WEDDING_ESCAPE_DIVORCE_ACK = 1160, //W->Z->C 이혼 요청
        WEDDING_DIVORCE_BY_AGREE_REQ = 1161, //C->Z->W 이혼 합의 요청
        WEDDING_DIVORCE_BY_AGREE_ACK = 1162, //W->Z->C 이혼 합의 요청
        WEDDING_DIVORCE_BY_FORCE_REQ = 1163, //C->Z->W 이혼 강제 요청
        WEDDING_DIVORCE_BY_FORCE_ACK = 1164, //W->Z->C 이혼 강제 요청
        WEDDING_DIVORCE_DO_REQ = 1165, //C->Z 이혼 개시 요청
        WEDDING_DIVORCE_DO_ACK = 1166, //Z->C 이혼 개시
        WEDDING_DIVORCE_CANCEL_REQ = 1167, //C->Z 이혼 개시 취소 요청
        WEDDING_DIVORCE_CANCEL_ACK = 1168, //Z->C 이혼 개시 취소
        WEDDING_DO_REQ = 1169, //C->Z->W 결혼 개시
        WEDDING_DO_ACK = 1170, //W->Z->C 결혼 완료
        WEDDING_PARTNER_INFO_REQ = 1171, //C->Z->W 상대 정보 요청
        WEDDING_PARTNER_INFO_ACK = 1172, //W->Z->C 상대 정보 반영
        WEDDING_PARTNER_INFO_RNG = 1173, //? 파트너 정보 요청
        SOMEONEGUILDACADEMYCHANGE_CMD = 1174, //W->Z(일 수 있음) 길드 아카데미 변경
        GUILD_ACADEMY_CMD = 1175, //W->C 길드 아카데미 커맨드
        GUILD_ACADEMY_ZONE_CMD = 1176, //W->Z 길드 아카데미 커맨드
        GET_ITEMLIST_BY_TYPE_NUM_REQ = 1177, //C->Z 인벤토리 아이템 숫자별 정렬 요청
        GET_ITEMLIST_BY_TYPE_NUM_ACK = 1178, //Z->C 인벤토리 아이템 숫자별 정렬 반영
        /// <summary>
        /// Numbers 1179 to 1193 are not assigned here.
        /// </summary>
        WEDDING_PARTNER_SUMMON_RNG = 1194, //C->Z 결혼 파트너 소환하기 요청
        WEDDING_REFRESH_INFO_RNG = 1195, //C->Z 결혼 정보 갱신 요청
        PLAYERSEARCH_BY_NORMAL_USER_RNG = 1197, //C->Z->W? 일반 유저에 의한 유저 위치 찾기 요청
        PLAYERFOUND_BY_NORMAL_USER_RNG = 1198, //C->Z->W? 일반 유저에 의한 유저 위치 찾기 요청 반영?
        POLYMORPH_CMD = 1199, //Z->C 폴리모프
        DEPOLYMORPH_CMD = 1200, //Z->C 디폴리모프
        EMPTY_INSTANCE_DUNGEON_RNG = 1201, //Z->W 빈 인스턴스 던전을 요청
        WEDDING_CANCEL_WEDDING = 1202,
        REGNUM_VARIFICATION_REQ = 1203, //C->Z 주민등록번호 요청
        REGNUM_VARIFICATION_ACK = 1204, //Z->C 주민등록번호 반영
        ZONE_LINK_FROM_CMD = 1208, //Z -> C Link from system
        SAVE_LINK_REQ = 1209, //LinkedServer->Zone
        CLIENT_AUTO_PICK_REQ = 1212, //C->Z 오토 픽킹 설정 요청
        CLIENT_AUTO_PICK_ACK = 1213, //Z->C 오토 픽킹 설정 반영
        CLIENT_AUTO_PICK_CMD = 1214, //Z->W 오토 픽킹 설정
        ZONE_AUTO_PICK_CMD = 1217,
        ADMIN_LEVEL_INFORM_CMD = 1222, //Z->C 운영자 레벨 표시
        GET_CHAT_BLOCK_SPAMER_DB_CMD = 1226,
        GET_CHAT_BLOCK_SPAMER_CMD = 1227,
        QUEST_READ_CMD = 1228, //W->C 퀘스트 지문 읽기 여부
        ZONE_QUEST_READ_CMD = 1229,
        CLIENT_QUEST_READ_CMD  = 1230,
        ITEMACTIONCOOLTIME_CMD = 1231,
        ITEMACTIONCOOLTIME_ZONE_CMD = 1232,
        FREESTAT_SET_DB_REQ = 1233, //GM이 유저의 특성포인트를 변경/전환하기를 요청
        FREESTAT_SET_DB_ACK = 1234, //DB가 GM에게 유저의 특성포인트를 변경/전환하기 완료를 응답
        SINGLE_OPTION_CMD = 1234, //W->C 클라이언트 설정 (내 캐릭터 색상 전체 보여지기를 사용할 것인가!)
        ZONE_SINGLE_OPTION_CMD = 1235, //Z->C에게 클라이언트 설정이 변경 되었음을 알림
        MYSTERYVAULT_UI_STATE_CMD = 1236,
        QUEST_REPEAT_CMD = 1237,
        ZONE_QUEST_REPEAT_CMD = 1238,
        CLIENT_QUEST_REPEAT_CMD = 1239,
        NEWBIE_GUIDE_VIEW_LIST_CMD = 1240,
        CLIENT_NEWBIE_GUIDE_VIEW_LIST_CMD = 1241,
        NEWBIE_GUIDE_VIEW_SET_CMD = 1242,
        DB_NEWBIE_GUIDE_VIEW_SET_CMD = 1243,
        COININFO_CMD = 1244, //W->C 과거의 코인 갯수!
        ZONE_COININFO_CMD = 1245,
        CLIENT_COININFO_CMD = 1246,
        CHANGEBYCONDITION_PARAM_CMD = 1247,
        CARDCOLLECT_CMD = 1250, //카드 수집에 관련된 정보를 반영!! W->C 로 ("첫 로그인 시의 카드 정보를 반영")
        ZONE_CARDCOLLECT_CMD = 1251,
        CLIENT_CARDCOLLECT_CMD = 1252, //카드 수집에 관련된 정보를 반영!! C->Z 로
        CARDCOLLECT_BOOKMARK_CMD = 1253, //카드 수집 별도 즐겨찾기 정보 반영 W->C 로
        ZONE_CARDCOLLECT_BOOKMARK_CMD = 1254, ////카드 수집 별도 즐겨찾기 정보 반영 Z->W 로
        CLIENT_CARDCOLLECT_BOOKMARK_CMD = 1255, ////카드 수집 별도 즐겨찾기 정보 반영 C->Z 로
        CARDCOLLECT_REWARD_CMD = 1256, //W->C 카드 수집에서 획득한 "Reward"
        ZONE_CARDCOLLECT_REWARD_CMD = 1257, //Z->W
        CLIENT_CARDCOLLECT_REWARD_CMD = 1258, //C->Z, 클라이언트가 서버로 "이 아이템도 reward로 갈고 있겠음을 알림!"

        /// <summary>
        /// Z->DB 아이템 미공개 추첨권 목록 요청시
        /// </summary>
        EVENT_ATTENDANCE_LIST_DB_REQ = 1259,

        /// <summary>
        /// DB->Z 아이템 미공개 추첨권 목록 요청 반영시
        /// </summary>
        EVENT_ATTENDANCE_LIST_DB_ACK = 1260,

        /// <summary>
        /// Z->C 아이템 미공개 추첨권 추가시
        /// </summary>
        EVENT_ATTENDANCE_LIST_CLIENT_CMD = 1261,

        /// <summary>
        /// Z->DB 현재 날짜로 출석이 되어있는지 요청
        /// </summary>
        EVENT_ATTENDANCE_CHECK_DB_REQ = 1262,

        /// <summary>
        /// DB->Z 현재 날짜로 출석 여부 반영
        /// </summary>
        EVENT_ATTENDANCE_CHECK_DB_ACK = 1263,

        /// <summary>
        /// Z->C 현재 날짜로 출석 여부 반영시
        /// </summary>
        EVENT_ATTENDANCE_CHECK_CMD = 1264,

        /// <summary>
        /// C->Z 추첨권 지급 요청시
        /// </summary>
        EVENT_ATTENDANCE_REWARD_REQ = 1265,

        /// <summary>
        /// Z->C 추첨권 지급 반영시
        /// </summary>
        EVENT_ATTENDANCE_REWARD_ACK = 1266,

        /// <summary>
        /// Z->DB 추첨권 지급 요청시
        /// </summary>
        EVENT_ATTENDANCE_REWARD_DB_REQ = 1267,

        /// <summary>
        /// DB->Z 추첨권 지급 반영시
        /// </summary>
        EVENT_ATTENDANCE_REWARD_DB_ACK = 1268,

        /// <summary>
        /// Z->C 출석 날짜 포트
        /// </summary>
        EVENT_ATTENDANCE_CHANGE_DAY_CMD = 1269,

        /// <summary>
        /// Z->C NC Cher Adventure Season2 출석 이벤트 시작 여부
        /// </summary>
        NC_CHER_EVENT_ATTENDANCE_CHANGE_START_CMD = 1270,

        /// <summary>
        /// The list jumps from 1270 to 16642, so codes from here on lie in a much higher range of
        /// the ushort space. The largest value a ushort can hold is 65535.
        /// </summary>
        REBIRTH_CMD = 16642,
        REBIRTH_REJECT_CMD = 16643,

        /// <summary>
        /// C->Z 튜토리얼 팝업 정보 요청
        /// </summary>
        TUTORIAL_POPUP_REQ = 16656,

        /// <summary>
        /// Z->C 튜토리얼 팝업 정보 반영
        /// </summary>
        TUTORIAL_POPUP_ACK = 16657,

        /// <summary>
        /// C->Z 튜토리얼 제조를 요청
        /// </summary>
        TUTORIAL_MAKE_ITEM_REQ = 16658,

        /// <summary>
        /// Z->C 튜토리얼 제조 성공 실패 통보
        /// </summary>
        TUTORIAL_MAKE_ITEM_ACK = 16659,

        /// <summary>
        /// World->Zone 튜토리얼 정보 world client message
        /// </summary>
        TUTORIAL_INFO_WORLD_CMD = 16660,

        /// <summary>
        /// Zone->World 튜토리얼 정보 zone client message 
        /// </summary>
        TUTORIAL_INFO_ZONE_CMD = 16661,

        /// <summary>
        /// Client->Zone 튜토리얼 진행도 확인 요청
        /// </summary>
        TUTORIAL_STEP_REQ = 16662,

        /// <summary>
        /// Zone -> client 튜토리얼 진행도 응답
        /// </summary>
        TUTORIAL_STEP_ACK = 16663,

        /// <summary>
        /// Client->Zone 튜토리얼 진행도 저장 요청
        /// </summary>
        TUTORIAL_STEP_SAVE_REQ = 16664,

        /// <summary>
        /// Zone->Client 튜토리얼 진행도 저장 응답
        /// </summary>
        TUTORIAL_STEP_SAVE_ACK = 16665,

        /// <summary>
        /// Client->Zone 튜토리얼 보너스 스텟 포인트 초기화 요청
        /// </summary>
        TUTORIAL_FREESTAT_INIT_REQ = 16666,

        /// <summary>
        /// Zone->Client 튜토리얼 보너스 스텟 포인트 초기화 응답
        /// </summary>
        TUTORIAL_FREESTAT_INIT_ACK = 16667,

        /// <summary>
        /// World->Zone 튜토리얼 RSS 업데이트
        /// </summary>
        TUTORIAL_STEP_SAVE_CMD = 16668,

        /// <summary>
        /// Zone->World 튜토리얼 진행 여부 저장
        /// </summary>
        TUTORIAL_DOING_CMD = 16669,

        /// <summary>
        /// CHAT_COLOR 정보
        /// World -> Client
        /// </summary>
        CHAT_COLOR_CMD = 16670,
        
        /// <summary>
        /// CHAT_COLOR 정보
        /// World -> Zone
        /// </summary>
        ZONE_CHAT_COLOR_CMD = 16671,

        /// <summary>
        /// 코인으로 서포트 제조를 시도하면 이 패킷을 사용합니다!
        /// World Server -> Zone Server
        /// </summary>
        SUPPORT_REWARD_CMD = 16672,

        #region useitem_minimon

        /// <summary>
        /// World->Client
        /// 케릭터의 미니몬 아이템 장착 정보 송신
        /// </summary>
        USEITEM_MINIMON_INFO_CMD = 16673,
        /// <summary>
        /// The comments on these minimon entries name their hops. USEITEM_MINIMON_INFO_CLIENT_CMD
        /// is marked as a database-to-world message despite its name.
        /// </summary>
        USEITEM_MINIMON_INFO_ZONE_CMD = 16674,
        USEITEM_MINIMON_INFO_CLIENT_CMD = 16675,                    // DB->world
        USEITEM_MINIMON_NORMAL_ITEM_ON_REQ = 16676,                 // C->Z
        USEITEM_MINIMON_NORMAL_ITEM_ON_ACK = 16677,                 // Z->C
        USEITEM_MINIMON_NORMAL_ITEM_OFF_REQ = 16678,                // C->Z
        USEITEM_MINIMON_NORMAL_ITEM_OFF_ACK = 16679,                // Z->C
        USEITEM_MINIMON_CHARGED_ITEM_ON_REQ = 16680,                // C->Z
        USEITEM_MINIMON_CHARGED_ITEM_ON_ACK = 16681,                // Z->C
        USEITEM_MINIMON_CHARGED_ITEM_OFF_REQ = 16682,               // C->Z
        USEITEM_MINIMON_CHARGED_ITEM_OFF_ACK = 16683,               // Z->C
        USEITEM_MINIMON_USE_BROAD_CMD = 16684,                      // Z->World  Z->C
        USEITEM_MINIMON_NOTICE_CMD = 16685,
        #endregion useitem_minimon

        /// <summary>
        /// Request and answer for removing a charged buff, following the REQ/ACK pairing used
        /// throughout this list.
        /// </summary>
        CHARGEDBUFF_ERASE_REQ = 16686,
        CHARGEDBUFF_ERASE_ACK = 16687,

        SELL_ITEM_INFO_ZONE_CMD = 16688, // Client<-Zone
    }

    /// <summary>
    /// Message codes for charged (paid) buffs and for the stat and skill-empower reset flow. The
    /// reset codes pair up as DB_REQ, then DB_SUC_ACK or DB_FAIL_ACK, then SUC_CMD or FAIL_CMD. The
    /// comments list most of these as Z-&gt;C, but the names show they are database requests and
    /// replies.
    /// </summary>
    public enum CHARGED : ushort
    {
        NULL = 9216, //Z->C?
        SETBUFF_CMD = 9217, //Z->C
        RESETBUFF_CMD = 9218, //Z->C
        BUFFSTART_CMD = 9219, //Z->C
        BUFFTERMINATE_CMD = 9220, //Z->C
        STAT_INITIALIZE_DB_REQ = 9221, //Z->C
        SKILLEMPOW_INITIALIZE_DB_REQ = 9222, //Z->C
        STAT_INITIALIZE_DB_SUC_ACK = 9223, //Z->C
        SKILLEMPOW_INITIALIZE_DB_SUC_ACK = 9224, //Z->C
        STAT_INITIALIZE_DB_FAIL_ACK = 9225, //Z->C
        SKILLEMPOW_INITIALIZE_DB_FAIL_ACK = 9226, //Z->C
        DELETEWEAPONTITLE_CMD = 9227, //Z->C
        STAT_INITIALIZE_SUC_CMD = 9228, //Z->C
        SKILLEMPOW_INITIALIZE_SUC_CMD = 9229, //Z->C
        STAT_INITIALIZE_FAIL_CMD = 9230, //Z->C
        SKILLEMPOW_INITIALIZE_FAIL_CMD = 9231, //Z->C
        BOOTHSLOTSIZE_CMD = 9232, //W->C
    }

    /// <summary>
    /// Message codes for saving character state. Values start at 4096, and must not collide with
    /// any other list that shares the same message channel.
    /// </summary>
    public enum CHARSAVE : ushort
    {
        NULL = 4096,
        ALL_REQ = 4097,
        ALL_ACK = 4098,
        LOCATION_CMD = 4099,
        LEVEL_CMD = 4100,
        QUEST_DOING_REQ = 4101,
        QUEST_DOING_ACK = 4102,
        ABSTATE_REQ = 4103,
        ABSTATE_ACK = 4104,
        SKILL_REQ = 4105,
        SKILL_ACK = 4106,
        TITLE_REQ = 4107,
        TITLE_ACK = 4108,
        CHARSTAT_CMD = 4109,
        /// <summary>
        /// The TO_WLDMAN_ entries forward saved state to the world manager. Each matches a kind in
        /// the CHAR lists, such as QUEST_DOING, ABSTATE or SKILL, so a new saved kind needs both
        /// sides.
        /// </summary>
        TO_WLDMAN_ALL_CMD = 4110,
        TO_WLDMAN_QUEST_DOING_CMD = 4111,
        TO_WLDMAN_QUEST_DONE_CMD = 4112,
        TO_WLDMAN_ABSTATE_CMD = 4113,
        TO_WLDMAN_SKILL_CMD = 4114,
        TO_WLDMAN_ITEM_CMD = 4115,
        TO_WLDMAN_CHESTINFO_CMD = 4116,
        TO_WLDMAN_GAME_CMD = 4117,
        TO_WLDMAN_TITLE_CMD = 4118,
        TO_WLDMAN_MISC_CMD = 4119,

        PKCOUNT_CMD = 4120,
        TO_WLDMAN_LINK_FROM_CMD = 4121,

        REST_EXP_LAST_EXEC_TIME_SAVE_REQ = 4122,
        REST_EXP_LAST_EXEC_TIME_SAVE_ACK = 4123,

        AUTO_PICK_SAVE_REQ = 4124,
        AUTO_PICK_SAVE_ACK = 4125,

        /// <summary>
        /// Numbers 4126 to 4128 are not assigned here.
        /// </summary>
        SET_CHAT_BLOCK_SPAMER_WM_CMD = 4129,
        SET_CHAT_BLOCK_SPAMER_DB_CMD = 4130,

        ITEMACTIONCOOLTIME_REQ = 4131,
        ITEMACTIONCOOLTIME_ACK = 4132,

        UI_STATE_SAVE_REQ = 4133,
        UI_STATE_SAVE_ACK = 4134,
        DB_UI_STATE_SAVE_REQ = 4135,
        DB_UI_STATE_SAVE_ACK = 4136,

        TO_WLDMAN_QUEST_READ_CMD = 4137,
        TO_WLDMAN_SINGLE_OPTION_CMD = 4138,

        TO_WLDMAN_QUEST_REPEAT_CMD = 4139,
        TO_WLDMAN_COININFO_CMD = 4140, //zone->world

        /// <summary>
        /// Numbers 4141 to 4144 are not assigned here. CHAT_COLOR_CMD is sent by the zone for its
        /// own client. TO_WLDMAN_CHAT_COLOR_CMD carries the change toward another zone.
        /// </summary>
        CHAT_COLOR_CMD = 4145, //Z->W (Z살 클라가 W로 보내는 케릭터 채팅 컬러)
        TO_WLDMAN_CHAT_COLOR_CMD = 4146, //Z->W (Z에서 다른 Z로 매직 스프레이 할때)

        TO_WLDMAN_PET_LINK_RESUMMON_CMD = 4147, //존 -> SourceServer

        TO_WLDMAN_ITEMACTIONCOOLTIME_CMD = 4148,

        #region useitem_minimon
        // 2. zone->db 상시 장착 / 코인 시간 장착 미니몬 DB
        USEITEM_MINIMON_INFO_DB_CMD = 4149,
        USEITEM_MINIMON_INFO_WORLD_CMD = 4150,
        #endregion useitem_minimon

        SELL_ITEM_INFO_CMD = 4151, // Client->Zone
    }

    /// <summary>
    /// Message codes for client option storage: shortcuts, video, sound, game, window positions and
    /// key mapping. Each option kind has a GET REQ/ACK pair, a SET_CMD, and DB_ versions of both.
    /// </summary>
    public enum CHAR_OPTION : ushort
    {
        NULL = 7168,
        GET_ALL_REQ = 7169,
        GET_SHORTCUTDATA_REQ = 7170,
        GET_SHORTCUTDATA_ACK = 7171,
        GET_SHORTCUTSIZE_REQ = 7172,
        GET_SHORTCUTSIZE_ACK = 7173,
        GET_VIDEO_REQ = 7174,
        GET_VIDEO_ACK = 7175,
        GET_SOUND_REQ = 7176,
        GET_SOUND_ACK = 7177,
        GET_GAME_REQ = 7178,
        GET_GAME_ACK = 7179,
        GET_WINDOWPOS_REQ = 7180,
        GET_WINDOWPOS_ACK = 7181,
        GET_KEYMAPPING_REQ = 7182,
        GET_KEYMAPPING_ACK = 7183,
        SET_SHORTCUTDATA_CMD = 7184,
        SET_SHORTCUTSIZE_CMD = 7185,
        SET_VIDEO_CMD = 7186,
        SET_SOUND_CMD = 7187,
        SET_GAME_CMD = 7188,
        SET_WINDOWPOS_CMD = 7189,
        SET_KEYMAPPING_CMD = 7190,
        /// <summary>
        /// The DB_ entries keep the same order of option kinds as the GET_ and SET_ entries above,
        /// so the offset between a GET_ code and its DB_ twin is constant. For example,
        /// GET_VIDEO_REQ 7174 pairs with DB_GET_VIDEO_REQ 7195, an offset of 21.
        /// </summary>
        DB_GET_SHORTCUTDATA_REQ = 7191,
        DB_GET_SHORTCUTDATA_ACK = 7192,
        DB_GET_SHORTCUTSIZE_REQ = 7193,
        DB_GET_SHORTCUTSIZE_ACK = 7194,
        DB_GET_VIDEO_REQ = 7195,
        DB_GET_VIDEO_ACK = 7196,
        DB_GET_SOUND_REQ = 7197,
        DB_GET_SOUND_ACK = 7198,
        DB_GET_GAME_REQ = 7199,
        DB_GET_GAME_ACK = 7200,
        DB_GET_WINDOWPOS_REQ = 7201,
        DB_GET_WINDOWPOS_ACK = 7202,
        DB_GET_KEYMAPPING_REQ = 7203,
        DB_GET_KEYMAPPING_ACK = 7204,
        DB_SET_SHORTCUTDATA_CMD = 7205,
        DB_SET_SHORTCUTSIZE_CMD = 7206,
        DB_SET_VIDEO_CMD = 7207,
        DB_SET_SOUND_CMD = 7208,
        DB_SET_GAME_CMD = 7209,
        DB_SET_WINDOWPOS_CMD = 7210,
        DB_SET_KEYMAPPING_CMD = 7211,
        /// <summary>
        /// The IMPROVE_ group works on five kinds: SHORTCUTDATA, KEYMAP, GAMEOPTION, ETC3 and ETC4.
        /// It always handles them in that order, in the GET, SET, INIT, DB_SET and DB_INIT sets
        /// alike.
        /// </summary>
        IMPROVE_DB_GET_DATA_TYPE_CMD = 7212,
        IMPROVE_DB_GET_SHORTCUTDATA_CMD = 7213,
        IMPROVE_DB_GET_KEYMAP_CMD = 7214,
        IMPROVE_DB_GET_GAMEOPTION_CMD = 7215,
        IMPROVE_DB_GET_ETC3_CMD = 7216,
        IMPROVE_DB_GET_ETC4_CMD = 7217,
        IMPROVE_GET_SHORTCUTDATA_CMD = 7218,
        IMPROVE_GET_KEYMAP_CMD = 7219,
        IMPROVE_GET_GAMEOPTION_CMD = 7220,
        IMPROVE_GET_ETC3_CMD = 7221,
        IMPROVE_GET_ETC4_CMD = 7222,
        IMPROVE_SET_SHORTCUTDATA_REQ = 7223,
        IMPROVE_SET_SHORTCUTDATA_ACK = 7224,
        IMPROVE_SET_KEYMAP_REQ = 7225,
        IMPROVE_SET_KEYMAP_ACK = 7226,
        IMPROVE_SET_GAMEOPTION_REQ = 7227,
        IMPROVE_SET_GAMEOPTION_ACK = 7228,
        IMPROVE_SET_ETC3_REQ = 7229,
        IMPROVE_SET_ETC3_ACK = 7230,
        IMPROVE_SET_ETC4_REQ = 7231,
        IMPROVE_SET_ETC4_ACK = 7232,
        IMPROVE_INIT_SHORTCUTDATA_REQ = 7233,
        IMPROVE_INIT_SHORTCUTDATA_ACK = 7234,
        IMPROVE_INIT_KEYMAP_REQ = 7235,
        IMPROVE_INIT_KEYMAP_ACK = 7236,
        IMPROVE_INIT_GAMEOPTION_REQ = 7237,
        IMPROVE_INIT_GAMEOPTION_ACK = 7238,
        IMPROVE_INIT_ETC3_REQ = 7239,
        IMPROVE_INIT_ETC3_ACK = 7240,
        IMPROVE_INIT_ETC4_REQ = 7241,
        IMPROVE_INIT_ETC4_ACK = 7242,
        IMPROVE_DB_SET_SHORTCUTDATA_REQ = 7243,
        IMPROVE_DB_SET_SHORTCUTDATA_ACK = 7244,
        IMPROVE_DB_SET_KEYMAP_REQ = 7245,
        IMPROVE_DB_SET_KEYMAP_ACK = 7246,
        IMPROVE_DB_SET_GAMEOPTION_REQ = 7247,
        IMPROVE_DB_SET_GAMEOPTION_ACK = 7248,
        IMPROVE_DB_SET_ETC3_REQ = 7249,
        IMPROVE_DB_SET_ETC3_ACK = 7250,
        IMPROVE_DB_SET_ETC4_REQ = 7251,
        IMPROVE_DB_SET_ETC4_ACK = 7252,
        IMPROVE_DB_INIT_SHORTCUTDATA_REQ = 7253,
        IMPROVE_DB_INIT_SHORTCUTDATA_ACK = 7254,
        IMPROVE_DB_INIT_KEYMAP_REQ = 7255,
        IMPROVE_DB_INIT_KEYMAP_ACK = 7256,
        IMPROVE_DB_INIT_GAMEOPTION_REQ = 7257,
        IMPROVE_DB_INIT_GAMEOPTION_ACK = 7258,
        IMPROVE_DB_INIT_ETC3_REQ = 7259,
        IMPROVE_DB_INIT_ETC3_ACK = 7260,
        IMPROVE_DB_INIT_ETC4_REQ = 7261,
        IMPROVE_DB_INIT_ETC4_ACK = 7262,
        /// <summary>
        /// Block-data errors sit after the IMPROVE_ group. Per their comments, one goes world to
        /// client and one client to world.
        /// </summary>
        LOGIN_BLOCKDATA_ERR = 7263, //W->C
        LOGIN_BLOCKDATA_ERR_REQ = 7264, //C->W
    }

    /// <summary>
    /// Message codes for the chat block list. Add, delete and delete-all each run REQ, then DB_REQ,
    /// then DB_ACK, then ACK, in that order of numbers.
    /// </summary>
    public enum CHAT_RESTRICT : ushort
    {
        NULL = 10752,
        DB_LIST_CMD = 10753,
        LIST_CMD = 10754,
        ADD_REQ = 10755,
        DB_ADD_REQ = 10756,
        DB_ADD_ACK = 10757,
        ADD_ACK = 10758,
        DEL_REQ = 10759,
        DB_DEL_REQ = 10760,
        DB_DEL_ACK = 10761,
        DEL_ACK = 10762,
        DEL_ALL_REQ = 10763,
        DB_DEL_ALL_REQ = 10764,
        DB_DEL_ALL_ACK = 10765,
        DEL_ALL_ACK = 10766,
    }

    /// <summary>
    /// Message codes for the card collection. PEEPING returns both the collection and its bookmarks
    /// as separate answers, each with a DB form and a client form.
    /// </summary>
    public enum COLLECT : ushort
    {
        NULL = 12544,
        PEEPING_REQ = 12545,
        PEEPING_DB_REQ = 12546,                 // Zone->DB
        PEEPING_DB_COLLECT_ACK = 12547,         // DB->Zone
        PEEPING_DB_COLLECT_BOOKMARK_ACK = 12548,
        PEEPING_COLLECT_ACK = 12549,
        PEEPING_COLLECT_BOOKMARK_ACK = 12550,
        CARDOPEN_CMD = 12551,
        CARDREGIST_REQ = 12552,
        REGIST_REQ = 12553,                     // Regist Acts->Zone
        REGIST_ACK = 12554,                     // Zone->Regist Acts
        CARDREGIST_ACK = 12555,
        BOOKMARK_REGIST_REQ = 12556,
        BOOKMARK_REGIST_DB_REQ = 12557,         // Zone->DB
        BOOKMARK_REGIST_DB_ACK = 12558,         // DB->Zone
        BOOKMARK_REGIST_ACK = 12559,
        REWARD_REQ = 12560,
        REWARD_DB_REQ = 12561,
        REWARD_DB_ACK = 12562,
        REWARD_ACK = 12563,
        CHARACTERDB_UP_GET_CARDCOUNT_CMD = 12564,
    }

    /// <summary>
    /// Message codes for character titles.
    /// </summary>
    public enum CT : ushort
    {
        NULL = 6144,
        SET_CURRENT_REQ = 6145,
        SET_CURRENT_ACK = 6146,
        SET_SOMEONECHANGE_CMD = 6147,
        SET_CMD = 6148,
        DB_SET_CMD = 6149,    
        CHARTTING_CMD = 6150,
        ADD_FRIEND_CMD = 6151,
        SET_CURRENT_DB_CMD = 6152,
        //루아 스크립트 편의성으로 추가
        LUASCRIPT_SET_WORLD_CMD = 6153,
        LUASCRIPT_SET_ZONE_CMD = 6154,
    }

    /// <summary>
    /// Message codes for the dice game. The short comments name the hop: cz means client to zone,
    /// zc zone to client, zd zone to database, dz database to zone.
    /// </summary>
    public enum DICE_TAISAI : ushort
    {
        NULL = 11008,
        GAME_JOIN_REQ = 11009, // cz
        GAME_JOIN_ACK = 11010, // zc
        GAME_JOIN_CMD = 11011, // Zone->World  World->Zone
        GAME_BETTING_INFO_CMD = 11012, // cz
        GAME_LEAVE_REQ = 11013, // cz
        GAME_LEAVE_ACK = 11014, // zc
        GAME_LEAVE_CMD = 11015, // Zone->World  World->Zone
        BOARD_PITCH_CMD = 11016, // World->Zone
        BOARD_FOLD_RESERVE_CMD = 11017, // World->Zone
        BOARD_FOLD_CMD = 11018, // World->Zone
        EXPECT_INCOME_MONEY_REQ = 11019, // cz
        DB_EXPECT_INCOME_MONEY_REQ = 11020, // zd
        DB_EXPECT_INCOME_MONEY_ACK = 11021, // dz
        EXPECT_INCOME_MONEY_ACK = 11022, // zc
        RECEIPT_INCOME_MONEY_REQ = 11023, // cz
        DB_RECEIPT_INCOME_MONEY_REQ = 11024, // zd
        DB_RECEIPT_INCOME_MONEY_ACK = 11025, // dz
        RECEIPT_INCOME_MONEY_ACK = 11026, // zc
        GAME_MODE_CHANGE_REQ = 11027, // cz << 전환 중임.
        GAME_MODE_CHANGE_ACK = 11028, // zc << 변경 가능
        GAME_MODE_CHANGE_CMD = 11029, // Zone->World  World->Zone
        RANK_REQ = 11030, // cz << 주사위의신 log 정보
        DB_RANK_REQ = 11031, // zd
        DB_RANK_ACK = 11032, // dz
        RANK_ACK = 11033, // zc
        BETTING_REQ = 11034, // cz
        BETTING_ACK = 11035, // zc
        BETTING_CMD = 11036, // Zone->World  World->Zone
        BETTING_CANCEL_REQ = 11037, // cz
        BETTING_CANCEL_ACK = 11038, // zc
        BETTING_CANCEL_CMD = 11039, // Zone->World  World->Zone
        DICE_ROLL_REQ = 11040, // cz
        DICE_ROLL_ACK = 11041, // zc
        DICE_ROLL_CMD = 11042, // Zone->World  World->Zone
        DB_DICE_ROLL_RESULT_REQ = 11043, // zd
        DB_DICE_ROLL_RESULT_ACK = 11044, // dz
        DB_DICE_ROLL_RESULT_LOG_CMD = 11045, // Zone->World  World->Zone
        DICE_ROLL_RESULT_CMD = 11046, // Zone->World  World->Zone
        DICE_ROLL_RESULT_EMOTION_CMD = 11047, // Zone->World  World->Zone
        LARGE_AMOUNT_REQ = 11048, // cz
        LARGE_AMOUNT_ACK = 11049, // zc
        LARGE_AMOUNT_CMD = 11050, // Zone->World  World->Zone
        BET_START_CMD = 11051, // World->Zone
        TIMER_CMD = 11052, // World->Zone
        /// <summary>
        /// This entry has the same number as TIMER_CMD above.
        /// </summary>
        DB_ITEM_ID_CHANGE_REQ = 11052, // dz  << 중복으로임시.
        DB_ITEM_ID_CHANGE_ACK = 11053// zd
    }

    /// <summary>
    /// Message codes for the event list. Add, update, delete and set-ready each have a REQ/ACK
    /// pair. The two _CMD entries push changes out.
    /// </summary>
    public enum EVENT : ushort
    {
        NULL = 13312,
        GET_ALL_EVENT_INFO_REQ = 13313,
        GET_ALL_EVENT_INFO_ACK = 13314,
        ADD_EVENT_REQ = 13315,
        ADD_EVENT_ACK = 13316,
        UPDATE_EVENT_REQ = 13317,
        UPDATE_EVENT_ACK = 13318,
        DEL_EVENT_REQ = 13319,
        DEL_EVENT_ACK = 13320,
        SET_ALL_READY_REQ = 13321,
        SET_ALL_READY_ACK = 13322,
        ADD_UPDATE_EVENT_CMD = 13323,
        DEL_EVENT_CMD = 13324,
    }

    /// <summary>
    /// Message codes for the friends list and friend points. Numbers 5398, 5399 and 5401 to 5403
    /// are not assigned here.
    /// </summary>
    public enum FRIEND : ushort
    {
        NULL = 5376,
        SET_REQ = 5377,
        SET_ACK = 5378,
        SET_CONFIRM_REQ = 5379,
        SET_CONFIRM_ACK = 5380,
        DEL_REQ = 5381,
        DEL_ACK = 5382,
        LIST_CMD = 5383,
        ADD_CMD = 5384,
        LOGIN_CMD = 5385,
        LOGOUT_CMD = 5386,
        REFUSE_CMD = 5387,
        DEL_CMD = 5388,
        MAP_CMD = 5389,
        PARTY_CMD = 5390,
        LEVEL_CMD = 5391,
        DB_SET_REQ = 5392,
        DB_SET_ACK = 5393,
        DB_DEL_REQ = 5394,
        DB_DEL_ACK = 5395,
        DB_GET_REQ = 5396,
        DB_GET_ACK = 5397,
        CLASS_CHANGE_CMD = 5400,
        DB_POINT_CMD = 5404,
        POINT_REQ = 5405,
        POINT_ACK = 5406,
        FIND_FRIENDS_REQ = 5407,
        FIND_FRIENDS_ACK = 5408,
        UES_FRIEND_POINT_REQ = 5409,
        UES_FRIEND_POINT_ACK = 5410,
        SOMEONE_GET_SPECIALITEM_ZONE_CMD = 5411,
        SOMEONE_GET_SPECIALITEM_WORLD_CMD = 5412,

        /// <summary>
        /// Zone-to-world message that reports how many friend points were gained.
        /// </summary>
        GET_DIFF_FRIEND_POINT_CMD = 5413,
        // 친구 포인트 획득량 알림 메시지
        // Zone->World
    }
    #endregion
}
