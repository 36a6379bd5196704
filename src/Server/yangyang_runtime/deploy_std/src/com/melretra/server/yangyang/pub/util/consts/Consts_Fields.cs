/*
 * Holds the server's shared constants: string separators, integer truth flags, time spans, and
 * integer codes for rooms, props, player and game states, missions, chat and more, grouped under
 * the block comments above each set. Every member is a public const except TRUE_STR and FALSE_STR,
 * which are static readonly. The compiler copies a const value into each caller, so a change here
 * reaches other assemblies only after they are rebuilt. Many groups reuse the same small numbers
 * such as 1, 2 and 3, so a value only has meaning together with the group it was taken from.
 */
using System;

namespace com.melretra.server.yangyang.pub.util.consts
{
	public static class Consts_Fields
	{
		public const String SPLITER = ";";
		public const String SPLITER_KV = "#";
		public const String SPLITER_RANGE = "-";
		/// <summary>
		/// Integer flags for true and false; FORCE_UPDATE/NOT_FORCE_UPDATE and
		/// PLAYER_FOLLOW_TURE/PLAYER_FOLLOW_FALSE use the same 1 and 0.
		/// </summary>
		public const int TRUE = 1;
		public const int FALSE = 0;

		/// <summary>
		/// These are static readonly rather than const because a method call such as ToString isn't
		/// a constant expression; the values, "1" and "0", are built once, before the class is
		/// first used.
		/// </summary>
		public static readonly String TRUE_STR = 1.ToString();
		public static readonly String FALSE_STR = 0.ToString();

		public const int SECOND_1_MILLISECOND = 1000;
		/// <summary>
		/// 24 × 3600 × 1000 = 86,400,000 ms, well inside int's limit of 2,147,483,647. A const for
		/// 25 days in milliseconds would be 2,160,000,000, which overflows int and fails to
		/// compile, so longer millisecond spans need a long.
		/// </summary>
		public const int DAY_1_MILLSECOND = 24 * 3600 * SECOND_1_MILLISECOND;
		public const int DAY_1_SECOND = 24 * 3600;
		/// <summary>
		/// In seconds, 7 days is 604,800, 10 days is 864,000 and 31 days is 2,678,400.
		/// </summary>
		public const int DAY_7_SECOND = 7 * 24 * 3600;
		public const int DAY_10_SECOND = 10 * 24 * 3600;
		public const int DAY_31_SECOND = 31 * 24 * 3600;

		/// <summary>
		/// 5 × 60 × 1000 = 300,000, which is five minutes counted in milliseconds, written with a
		/// literal 1000 in place of SECOND_1_MILLISECOND.
		/// </summary>
		public const int NEW_EMAIL_MONITOR_TIME = 5 * 60 * 1000;

		//消费记录类型
		public const int RECORD_CONSUME_TYPE_MALL = 1;
		public const int RECORD_CONSUME_TYPE_PROP = 2;
		public const int RECORD_CONSUME_TYPE_CHALLENGE_TICKET = 3;

		//房间类型
		public const int ROOM_TYPE_GUIDE_ONE = 900;
		public const int ROOM_TYPE_GUIDE_TWO = 901;
		public const int ROOM_TYPE_GUIDE_THREE = 902;

		/// <summary>
		/// Standard room types run from 1 to 6, while the guide types above sit at 900 to 902, so a
		/// range test written for one block doesn't match the other.
		/// </summary>
		public const int ROOM_TYPE_CLASSIC = 1;
		public const int ROOM_TYPE_GRASS = 2;
		public const int ROOM_TYPE_PROP = 3;
		public const int ROOM_TYPE_INVITE = 4;
		public const int ROOM_TYPE_CHALLENGE = 5;
		public const int ROOM_TYPE_HONOUR = 6;

		//注册方式
		public const int REGISTER_TYPE_GUEST = 1;
		public const int REGISTER_TYPE_THIRD = 2;

		//绑定类型
		public const int NOT_BIND_THIRDID = 1;
		public const int BIND_THIRDID = 2;

		//登录方式
		public const int LOGIN_TYPE_AUTO = 1;
		public const int LOGIN_TYPE_THIRD = 2;

		//强更
		public const int FORCE_UPDATE = 1;
		public const int NOT_FORCE_UPDATE = 0;

		//是否为测试服端口
		public const int PUBLISH_TEST = 1;
		/// <summary>
		/// Unlike TRUE/FALSE, neither value in this pair is 0, so 0 matches neither.
		/// </summary>
		public const int PUBLISH_NORMAL = 2;

		//游戏模式参数
		public const String PLAYMODE_WITH_GRASS = "1";
		public const String PLAYMODE_WITH_PROP = "2";
		public const String PLAYMODE_WITH_FRUIT = "3";

		/// <summary>
		/// These hold the same numbers as the PLAYMODE_WITH_ strings above, as ints; if one set
		/// changes, the other has to change with it or the two stop matching.
		/// </summary>
		public const int PLAY_MODE_WITH_GRASS = 1;
		public const int PLAY_MODE_WITH_PROP = 2;
		public const int PLAY_MODE_WITH_FRUIT = 3;

		//道具类型
		public const int PROP_TYPE_MONEY = 1;
		public const int PROP_TYPE_USABLILITY = 2;
		public const int PROP_TYPE_VIRTUAL = 3;
		/// <summary>
		/// No prop type 4 is defined: the codes go from 1 to 3, then from 5 to 13.
		/// </summary>
		public const int PROP_TYPE_SKIN = 5;
		public const int PROP_TYPE_HEAD = 6;
		public const int PROP_TYPE_PIECE = 7;
		public const int PROP_TYPE_TREASURE = 8;
		public const int PROP_TYPE_USED = 9;
		public const int PROP_TYPE_PENDANT = 10;
		public const int PROP_TYPE_LIGHTEFFECT = 11;
		public const int PROP_TYPE_SHORT_MSG = 12;
		public const int PROP_TYPE_FRUIT = 13;

		//服饰状态
		public const int CLOTHES_STATE_DRESS = 1;
		public const int CLOTHES_STATE_UNLOAD = 2;

		/* 羊的类型  */
		public const int SHEEP_TYPE_ONE = 1;
		public const int SHEEP_TYPE_TWO = 2;
		public const int SHEEP_TYPE_THREE = 3;
		public const int SHEEP_TYPE_FOUR = 4;
		public const int SHEEP_TYPE_FIVE = 5;

		/* 无道具  */
		public const int PROP_NO_PROP = 0;
		/* 兑换系数  */
		public const int GOLD = 1001;
		public const int DIAMOND = 1002;
		public const int RMB = 1003;

		/* 草增加宽度  */
		public const int PROP_GRASS_SMALL = 4001;
		/// <summary>
		/// Item ids fall in blocks by thousand: 1001 to 1003 for the exchange ids, 2001 to 2008 for
		/// battle props, 3011, 4001 to 4005 for grass props, 8001 to 8003 and 8200 for chests, and
		/// 9001.
		/// </summary>
		public const int PROP_GRASS_MIDDLE = 4002;
		public const int PROP_GRASS_BIG = 4003;
		public const int PROP_GRASS_SILVER_FLOWER = 4004;
		public const int PROP_GRASS_GOLD_FLOWER = 4005;

		/* 战斗道具  */
		/* 刷新我自己的宝箱  */
		public const int PROP_REFESH_MY_CARD = 2001;
		/* 使自己队的羊速度加倍  */
		public const int PROP_SPEED_DOUBLE = 2003;
		/* 刷新对手宝箱  */
		public const int PROP_REFESH_ENEMY_CARD = 2002;
		/* 增加对手方向的风速  */
		public const int PROP_ADD_WIND = 2004;
		/* 使全场的羊入手  */
		public const int PROP_UFO = 2005;
		/* 将绿草分数（包括羊）翻倍  */
		public const int PROP_SCORE_DOUBLE = 2006;
		/* 增加敌方刷新宝箱的cd */
		public const int PROP_ADD_ENEMY_CD = 2007;
		/* 设置陷阱技能 */
		public const int PROP_TRAP = 2008;
		/*羊鞭技能*/
		public const int PROP_FRUIT = 13101;


		/* 宝箱类型  */
		public const int PROP_TREASURE_COMPETITION = 8001;
		/* 送羊宝箱  */
		public const int PROP_TREASURE_SHEEP = 8002;
		/* 多日登陆宝箱  */
		public const int PROP_TREASURE_DAYWIN = 8003;
		/* 在战斗中显示给玩家的宝箱id  */
		public const int PROP_TREASURE_DAYWIN_LEVEL = 1;
		/* 挑战票开宝箱编号 */
		public const int PROP_TREASURE_CHALLENGE = 8200;
		/*道具*/
		public const int PROP_USED_TRAP = 9001;
		public const int PROP_CHANGE_NAME = 3011;
		public const int PROP_CHANGE_NAME_NUM_DEFAULT = 1;

		/* 道具属性  */
		public const String PROP_ATTR_KEY_SCORE = "score";
		public const String PROP_ATTR_KEY_DURATION = "duration";
		public const String PROP_ATTR_KEY_ONE_RATIO = "oneRatio";
		public const String PROP_ATTR_KEY_TWO_RATIO = "twoRatio";
		public const String PROP_ATTR_KEY_BELONG_SKIN = "belongSkin";
		/// <summary>
		/// Attribute keys mix naming styles ("upgrade_to", "expireSec", "belongSkin"), so a new
		/// key's spelling can't be inferred from its neighbours and has to be copied exactly.
		/// </summary>
		public const String PROP_ATTR_KEY_UPGRADE_TO = "upgrade_to";
		/* 最少升级时间 */
		public const String PROP_ATTR_KEY_UPGRADE_TIME_MIN = "upgrade_time_min";
		/* 最大升级时间 */
		public const String PROP_ATTR_KEY_UPGRADE_TIME_MAX = "upgrade_time_max";
		public const String PROP_ATTR_KEY_EXPIRE_SECOND = "expireSec";
		public const String PROP_ATTR_KEY_USE_TIMES = "useTimes";
		/* 增加权重(角力值) */
		public const String PROP_ATTR_KEY_ADD_WEIGHT = "addWeight";
		/* 增加权重百分比 */
		public const String PROP_ATTR_KEY_ADD_WEIGHT_PERCENT = "addWeightPercent";
		/* 增加速度(m/s) */
		public const String PROP_ATTR_KEY_ADD_SPEED = "addSpeed";
		/* 增加速度百分比 */
		public const String PROP_ATTR_KEY_ADD_SPEED_PERCENT = "addSpeedPercent";
		/* 增加金币 */
		public const String PROP_ATTR_KEY_ADD_GOLD = "addGold";
		/* 增加金币百分比 */
		public const String PROP_ATTR_KEY_ADD_GOLD_PERCENT = "addGoldPercent";
		/* 增加通关分数最小 */
		public const String PROP_ATTR_KEY_ADD_SCORE_MIN = "addScoreMin";
		/* 增加通关分数最大 */
		public const String PROP_ATTR_KEY_ADD_SCORE_MAX = "addScoreMax";
		public const String PROP_ATTR_KEY_SHEEP_TYPE = "sheepType";
		public const String PROP_ATTR_KEY_EFFECT_SHEEP_TYPE = "effSheepType";
		//扭蛋支付介质
		public const int PROP_SKIN_DT = 5900;

		//counter key
		public const string LEVEL_KEY_BRONZE_3 = "bronze.3";
		public const string LEVEL_KEY_BRONZE_1 = "bronze.1";
		public const string LEVEL_KEY_SILVER_1 = "silver.1";
		public const string LEVEL_KEY_GOLD_4 = "gold.4";

		/* 房间状态：初始化  */
		public const int ROOM_STATUS_INIT = 0;
		/* 房间状态：战斗中  */
		public const int ROOM_STATUS_GAMING = 1;


		/* 局的状态：初始化  */
		public const int ROUND_STATUS_INIT = 0;
		/* 局的状态：准备完毕  */
		public const int ROUND_STATUS_READY = 1;
		/* 局的状态：开始战斗  */
		public const int ROUND_STATUS_GAMING = 3;

		/* 队伍的局的状态  */
		/* 初始化  */
		public const int GAME_STATUS_INIT = 0;

		/* 准备完毕  */
		public const int GAME_STATUS_READY = 2;

		/* 资源加载完毕  */
		public const int GAME_STATUS_RESOURCE_LOADED = 5;

		/* 开始战斗  */
		public const int GAME_STATUS_GAMING = 3;

		/* map key  */
		/* cluster类型里使用  */
		public const String PROC_ID = "PROCID";
		/* memcache 使用  */
		public const String ROOM_ID = "ROOM_ID";

		/* 场景固定人包大小5个  */
		public const int MAX_LINE_COUNT = 5;

		/* 每局最多使用的道具个数  */
		public const int MAX_PROP_COUNT = 99;
		/* 每局单个slot最多使用的道具个数  */
		public const int MAX_PROP_EACH_SLOT = 3;

		/* 角色名称最大长度  */
		public const int NAME_MAX_LENGTH = 12;

		/* 羊队列最小数量  */
		public const int SHEEP_QUEUE_MIN_COUNT = 8;

		/* 手持羊的个数固定是2个  */
		public const int SHEEP_HAND_MAX_COUNT = 2;

		/* 基于倒数计分，该局的分数 0 表示正常方式 */
		public const int GAME_FINISH_SCORE = 0;

		/* 选择关卡方式进入游戏  */
		public const int GAME_MODE_NORMAL = 0;
		/* 选择疯狂模式进入游戏  */
		public const int GAME_MODE_CRAZY = 1;
		/* 选择加时模式进入游戏  */
		public const int GAME_MODE_EXTRA_TIME = 2;

		/* 内圈的绿地 */
		public const int AREA_A1 = 1;
		/* 外圈的绿地 */
		public const int AREA_A2 = 2;
		/* 围栏 */
		public const int AREA_B = 3;

		/* 状态循环干帧频率  */
		public const int FRAME_RATE_MILLIS = 50;

		public const int GROUD_LINE_SIX_TO_HAND = 6;

		/* 离线状态  */
		public const int PLAYER_STATE_LOGOUT = 0;
		/* 空闲状态  */
		public const int PLAYER_STATE_IDLE = 1;
		/* 游戏状态  */
		public const int PLAYER_STATE_GAMING = 2;
		/*  已关注状态 1，未关注状态0  */
		public const int PLAYER_FOLLOW_TURE = 1;
		public const int PLAYER_FOLLOW_FALSE = 0;
		/*  搜索玩家时类型 all或者关注或者粉丝  */
		public const int SEARCH_PLAYER_TYPE_ALL = 0;
		/// <summary>
		/// Search types count from 0 (all 0, follow 1, fans 2), while SET_ALL, SET_FOLLOWS and
		/// SET_FANS count from 1, so the same category has a different number in each set.
		/// </summary>
		public const int SEARCH_PLAYER_TYPE_FOLLOW = 1;
		public const int SEARCH_PLAYER_TYPE_FANS = 2;

		/*  好友约战请求处理类型：发出请求  */
		public const int INVITE_FIGHT_REQ_SEND = 1;
		/*  删除发出的请求  */
		public const int INVITE_FIGHT_REQ_REMOVE = 2;
		/*  接受请求  */
		public const int INVITE_FIGHT_RESP_ACCEPT = 3;
		/*  拒绝请求  */
		public const int INVITE_FIGHT_RESP_REFUSE = 4;

		/* 全部  */
		public const int SET_ALL = 1;

		/* 关注  */
		public const int SET_FOLLOWS = 2;

		/* 粉丝  */
		public const int SET_FANS = 3;

		/* 战绩记录数  */
		public const int RECORD_COUNT_LIMIT = 20;

		/* 录像记录数  */
		public const int RECORD_VIDEO_COUNT_LIMIT = 5;

		/* 是否KO，当前KO  */
		public const int NOT_KO = 0;
		/* 是否KO，1队KO 2对队  */
		public const int TEAM1_KO_TEAM2 = 1;
		public const int TEAM2_KO_TEAM1 = 2;

		public const int CHAT_TARGET_PRIVATE = 1;
		public const int CHAT_TARGET_SHORT_MSG = 2;
		public const int CHAT_TARGET_GROUP = 3;
		public const int CHAT_TARGET_WORLD = 4;
		public const int WORLD_CHAT_LENGTH = 24;

		public const int FRIEND_RECOMMEND_SIZE = 30;

		/*
		 * 排位赛排行榜
		 */
		public const int RANK_LIST_TYPE_MATCH_SEASON = 1;
		/// <summary>
		/// Rank list types 1 and 2 share their values with RANK_LIST_PLAYER_FOLLOWS and
		/// RANK_LIST_PLAYER_FANS, so the two groups can't be told apart by value alone.
		/// </summary>
		public const int RANK_LIST_TYPE_TODAY = 2;

		public const int RANK_LIST_PLAYER_FOLLOWS = 1;
		public const int RANK_LIST_PLAYER_FANS = 2;

		/*
		 *  任务
		 * */
		//任务完成效果
		public const int MISSION_EFFECT_TYPE_DAILY = 1;
		public const int MISSION_EFFECT_TYPE_FOREVER = 2;

		//任务类型
		public const int MISSION_ALIVE = 1;
		/// <summary>
		/// Mission type codes run from 1 to 21 with no gaps.
		/// </summary>
		public const int MISSION_LOGIN = 2;
		public const int MISSION_ONLINE_TIME = 3;
		public const int MISSION_CONSUME_GOLD = 4;
		public const int MISSION_CONSUME_DAIMOND = 5;
		public const int MISSION_CHARGE = 6;
		public const int MISSION_SHARE = 7;
		public const int MISSION_NORMAL_WIN = 8;
		public const int MISSION_NORMAL_FIRST_WIN = 9;
		public const int MISSION_NROMAL_STREAK_WIN = 10;
		public const int MISSION_CHALLENGE_FIGHT = 11;
		public const int MISSION_ALLL_FIGHT = 12;
		public const int MISSION_ALL_ENTER_SHEEP = 13;
		public const int MISSION_CLASSIC_FIGHT = 14;
		public const int MISSION_PROP_FIGHT = 15;
		public const int MISSION_GRASS_FIGHT = 16;
		public const int MISSION_INVITE_FIGHT = 17;
		public const int MISSION_HONOUR_FIGHT = 18;
		public const int MISSION_FOLLOWS_COUNT = 19;
		public const int MISSION_FANS_COUNT = 20;
		public const int MISSION_ADVERTISEMENT_COUNT = 21;

		/// <summary>
		/// This is the only negative constant in this class.
		/// </summary>
		public const int LAST_MATCH_SEASON_SCORE = -1;

		/// <summary>
		/// The settlement indexes run from 0 to 3 without gaps, so a list holding one entry for
		/// each needs four elements.
		/// </summary>
		public const int GAME_SETTLEINFO_USUAL_TIME_LOOT_INDEX = 0;
		public const int GAME_SETTLEINFO_USUAL_SCORE_LOOT_INDEX = 1;
		public const int GAME_SETTLEINFO_USUAL_SCORE_REDUCE_LOOT_INDEX = 2;
		public const int GAME_SETTLEINFO_USUAL_KO_LOOT_INDEX = 3;

		//羊鞭buff作用范围 1全场 2单队 3单只羊
		public const int PROP_FRUIT_BUFF_TYPE_ALL = 1;
		public const int PROP_FRUIT_BUFF_TYPE_LINE = 2;
		public const int PROP_FRUIT_BUFF_TYPE_SHEEP = 3;

		public const int SYSTEM_EMAIL_MAX_INDEX = 10000000;
		public const int WEEKLY_SIGN_BASE = 100;
		public const int SIGN_WEEK_COUNT = 6;

		//仓库等级上限
		public const int WAREHOUSE_MAX_LEVEL = 10;
		//仓库增建非忙碌中
		public const int WAREHOUSE_STATE_FREE = 1;
		//仓库增建中
		public const int WAREHOUSE_STATE_BUSY = 2;

	}
}
