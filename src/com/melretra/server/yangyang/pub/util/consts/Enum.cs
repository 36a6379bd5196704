/*
 * Holds the numeric result codes the server hands back to the client, as int constants on one
 * static class with no state or methods. Each feature area takes its own block of thousands
 * (player 10xxx, shop 11xxx, room 12xxx, props and match play 13xxx, and so on up to ads 22xxx),
 * while 200 means success and the 9xxx and 8xxx bands cover server and protocol failures. Because
 * these are const, each value is copied into every assembly that uses it at compile time, so a
 * changed number only reaches callers once they are rebuilt.
 */
namespace com.melretra.server.yangyang.pub.util.consts
{
    /**
        使用说明：
        这里列出了 服务器对客户端返回的错误码提示常量
        使用的时候，直接 ErrorCodes_Fields.XX 调用，就可以得到客户端需要的对应的错误码
    **/
    public static class ErrorCodes_Fields
    {
        /// <summary>
        /// Success uses the same value, 200, as Result.OK in the yangyang.Type enums, so the int
        /// code and that enum agree on what success is.
        /// </summary>
        public const int SUCCESS = 200; // 成功

        #region 服务器出错 9999 - 9000

        /// <summary>
        /// 9999 is the catch-all for a server-side failure, at the top of the 9000–9999 band kept
        /// for server errors; every feature code here is 10001 or above, so a value below 10000
        /// never comes from a feature block.
        /// </summary>
        public const int FAIL = 9999; // 服务器出错

        #endregion

        #region 系统协议错误码，系统级错误勿要落入 8000 - 8999

        /// <summary>
        /// Sent when a request names a protocol the server does not know; the 8000–8999 band is
        /// kept for protocol-level problems, so feature codes are not placed in it.
        /// </summary>
        public const int PROTOCOL_NOT_EXISTS = 8000; // 协议不存在	

        #endregion

        #region 玩家模块 10001 - 10999

        /// <summary>
        /// Player account, login, version and cosmetic codes live in 10001–10026; they are not
        /// declared in numeric order (10016 and 10017 come after 10021), so check values rather
        /// than positions when adding one, for example 10010 and 10011 are not taken.
        /// </summary>
        public const int USER_NOT_EXIST = 10001; // 玩家不存在
        public const int USER_TOKEN_ERROR = 10002; // token验证信息错误
        public const int FAIL_USER_ALREADY_LOGIN = 10003; // 玩家已经登陆
        public const int ACCOUNT_ALREADY_EXIST = 10004; // 账号已存在
        public const int FAIL_USER_NOT_LOGIN = 10005; // 玩家账户在服务器没有保存过

        // #6 - 昵称不符合规范
        public const int NAME_NOT_CORRECT_RULE = 10006;

        /// <summary>
        /// These two split a rejected client version: 10007 when the client is too old, 10008 when
        /// the server has no version to compare with; 10025 and 10026 further down cover a client
        /// version that is not found or does not match.
        /// </summary>
        public const int VERSION_OVER_MAX = 10007; // 客户端版本太旧，请更新
        public const int VERSION_NOT_EXIT = 10008; // 服务端没有版本
        public const int FAIL_THIRD_ACCOUNT_IS_EMPTY = 10009; // 接入账户为空
        public const int FAIL_USER_HEAD_UNLOCK = 10012; // 玩家头像未解锁
        public const int FAIL_USER_HEAD_HAVE = 10013; // 玩家已经拥有的头像
        public const int USER_SKIN_NOT_CHANGE = 10014; // 皮肤表示不改变
        public const int FAIL_USER_SKIN_UNLOCK = 10015; // 玩家主页形象未解锁
        public const int FAIL_USER_LIGHTEFFECT_UNLOCK = 10018; // 手指光效未解锁 
        public const int FAIL_USER_PENDANT_UNLOCK = 10019; // 头像挂件未解锁
        public const int FAIL_USER_PENDANT_HAVE = 10020; // 玩家已经拥有的头像挂件
        public const int FAIL_USER_LIGHTEFFECT_HAVE = 10021; // 玩家已经拥有的手指光效 
        public const int FAIL_USER_SKIN_HAVE = 10016; // 玩家已经拥有的主页形象
        public const int NAME_REPEAT = 10017; // 改名重复
        public const int FAIL_THIRDID_ALREADY_EXIST = 10022; // ThirdId已存在
        public const int FAIL_USER_HAD_THIRDID = 10023; // 玩家已绑定三方账号
        public const int FAIL_USER_IS_BAD_PLAYER = 10024; // 玩家被封停或冻结
        public const int CLIENT_VERSION_NOT_FIND = 10025; // 客户端版本不存在
        public const int CLIENT_VERSION_NO_MATCH_SERVER_VERSION = 10026; // 客户端版本与服务端版本不符合，不能登录游戏  

        #endregion

        #region 游戏房间 12001 - 12999

        /// <summary>
        /// Room codes use 12001–12013 with 12007 to 12010 left free; 12012 and 12013 are both
        /// refusals to leave a room, one while a game is running and one while an invite is
        /// pending.
        /// </summary>
        public const int FAIL_ROOM_MODE_IS_NOT_EXIST = 12001; // 房间模式不存在
        public const int FAIL_ROOM_MODE_IS_NOT_UPDATE = 12002; // 房间模式修改时长范围不符合
        public const int FAIL_ROOM_MODE_NOT_HAVE_ROOM = 12003; // 当前房间模式下没有房间
        public const int FAIL_ROOM_TYPE_NOT_EXIST = 12004; // 房间过滤条件，没有该类型的房间	
        public const int FAIL_ROOM_TYPE_FIGHT_SCORE_INVALID = 12005; // 创建的房间战力不符合规则
        public const int FAIL_ROOM_NOT_EXIST = 12006; // 房间不存在
        public const int FAIL_ROOM_USER_ALREADY_IN_ROOM = 12011; // 玩家已经在房间里面
        public const int FAIL_ROOM_GAMING_CANNOT_EXIT = 12012; //   已在游戏中，不能退出房间 
        public const int FAIL_ROOM_INVITE_CANNOT_EXIT = 12013; //   邀请中，不能退出房间 
        #endregion

        #region 商城模块 11001 - 11999

        /// <summary>
        /// Shop codes run from 11002; the three not-enough-currency codes 11014–11016 are declared
        /// first but numbered last, so 11001 is the only value in 11001–11016 not taken.
        /// </summary>
        public const int FAIL_USER_GOLD_NOT_ENOUGH = 11014;// 玩家积分不够，充值
        public const int FAIL_USER_DIAMOND_NOT_ENOUGH = 11015; // 玩家钻石不够
        public const int FAIL_USER_PIECE_NOT_ENOUGH = 11016; // 玩家碎片不够
        public const int FAIL_BUY_PROP_COUNT_ERROR = 11002; // 购买道具个数错误
        public const int FAIL_BUY_PROP_OVER_MAX = 11003; // 购买道具超过上限
        public const int FAIL_PROP_NOT_EXIST = 11004; // 购买道具不存在
        public const int FAIL_PROP_HAVE_UNCLOCK = 11005; // 道具已经拥有
        public const int FAIT_BUY_PROP_SLOT_OVER_MAX = 11006; // 购买道具时，将道具放入格子的时候超过格子上限
        public const int FAIT_BUY_MALL_PROP_DUPLICATE = 11007; // 购买商品列表有重复商品
        public const int FAIT_BUY_MALL_PROP_NUMBER_OVER = 11008; // 购买商品数量超出范围
        public const int FAIL_BUY_MALL_PROP_NO_ITEM = 11009; // 购买商品没有商品
        public const int FAIL_PROP_NOT_PURCHASED = 11010; // 道具和配件没有购买
        public const int FAIL_MALL_ITEM_NOT_EXIST = 11011; // 商品不存在
        /// <summary>
        /// 11012 and 11013 are opposite checks on an item's payment method: the first when it has
        /// no RMB payment, the second when it is RMB.
        /// </summary>
        public const int FAIL_MALL_PAY_TYPE_NOT_RMB = 11012; // 商品支付方式没有rmb
        public const int FAIL_MALL_PAY_TYPE_IS_RMB = 11013; // 商品支付方式是rmb

        #endregion

        #region 游戏内道具 格子 13000 - 13999

        /// <summary>
        /// Slot codes share the 13000 thousand with the in-game block below, so the two blocks draw
        /// from one number space; this block takes 13001–13003 and 13007–13008, and 13004–13006 sit
        /// in the next block.
        /// </summary>
        public const int FAIL_PROP_SLOT_NOT_ENOUGH = 13001; // 玩家格子数量不足
        public const int FAIL_PROP_COUNT_NOT_ENOUGH = 13002; // 玩家拥有的道具数量不足	
        public const int FAIL_SLOT_TAKE_PROP_TOO_MUCH = 13003; // 获取格子道具，超出格子容量了
        public const int FAIL_SLOT_HAVE_NO_PROP = 13007; // 格子里面没有道具
        public const int FAIL_SLOT_HAVE_HAD_PROP = 13008; // 格子里面已经有道具了

        #endregion

        #region 游戏中相关错误码 13000 - 13999

        /// <summary>
        /// In-match codes are grouped as room and game state (13004–13006), then sheep placement
        /// and dragging, ground props, traps, sheep attributes, the hand area and the sheep queue.
        /// </summary>
        public const int FAIL_NOT_IN_ROOM = 13004; // 不在房间中	
        public const int FAIL_GAME_IS_NOT_START = 13005; // 游戏还没有开始
        public const int FAIL_GAME_IS_PAUSE = 13006; // 游戏已暂停
        public const int FAIL_SET_DOWN_SHEEP_FROZEN = 13011; // 不能放羊
        public const int FAIL_PLAYER_NOT_PREPARED = 13012; // 玩家还没有准备好
        public const int FAIL_PLAYER_PROP_FROZEN = 13017; // 道具被冻结
        public const int FAIL_GROUND_PROP_NOT_EXISTS = 13013; // 房间道具不存在
        public const int FAIL_GROUND_SHEEP_NOT_EXISTS = 13014; // 房间羊不存在
        public const int FAIL_SHEEP_CAN_NOT_CHOOSED = 13015; // 不能拖走
        public const int FAIL_REMOVE_SHEEP_NOT_EXISTS = 13016; // 移除的羊不存在	
        public const int FAIL_PROP_USE_NO_GRID = 13017; // 道具没有可使用的格子
        public const int FAIL_PROP_TRAP_NOT_EFF_TEAM = 13018; // 道具陷阱无法作用于该玩家
        public const int FAIL_SHEEP_ATTR_IS_INVALID = 13019; // 小羊属性值非法
        public const int FAIL_HAND_IS_FULL = 13020; // 手牌区满了
        public const int FAIL_HAND_SHEEP_NOT_EXISTS = 13021; // 没有手牌
        public const int FAIL_QUEUE_TOP_SHEEP_DIFFERENT = 13022; // 小羊队列顶端羊的信息不一致

        #endregion

        #region 竞技场相关 14000 - 14999

        /// <summary>
        /// Arena codes are grouped by hundreds within 14000: 140xx for entry, sign-up time,
        /// capacity and ranking, 141xx for sign-up and the challenge flow, 142xx for record lookup.
        /// </summary>
        public const int FAIL_ROOM_NOT_COMPETITION_ROOM = 14001; // 不是竞技场房间
        public const int FAIL_NOT_RIGHT_SIGN_TIME = 14002; // 未在报名时间
        public const int FAIL_SIGN_USER_IS_FULL = 14003; // 报名人数已满
        public const int RANK_LIST_IS_EMPTY = 14010; // 竞技场排行为空
        public const int FAIL_PLAYER_DUP_SIGN_IN = 14101; // 重复报名
        public const int FAIL_CHALLENGE_NOT_SIGN_IN = 14102; // 未报名，不能开始游戏
        public const int FAIL_CHALLENGE_NOT_FINISHED = 14103; // 上一局游戏还未结束， 不能开始下一局游戏            
        public const int FAIL_CHALLENGE_IS_FINISHED = 14104; // 已完成挑战
        public const int FAIL_PLAYER_NOT_HAD_RECORD = 14201; // 没有查找到玩家的挑战记录

        #endregion

        #region 聊天相关 15000 - 15999

        /// <summary>
        /// Chat and share results take 15001–15005; 15004 and 15005 restrict who may chat to fans
        /// or to followed players.
        /// </summary>
        public const int FAIL_CHAT_CONTENT_IS_EMPTY = 15001;// 聊天内容苷空
        public const int SHARE_HAVE_NO_REWARD_TO_TAKE = 15002; // 分享没有可领取的奖励
        public const int SHARE_TAKE_REWARD_FAIL = 15003;	    //领取分享奖励失败
        public const int CHAT_ONLY_WITH_FANS = 15004 ;        //只有粉丝可以聊天
        public const int CHAT_ONLY_WITH_FOLLOWS = 15005;      //只有关注的好友可以聊天
        #endregion

        #region 好友相关 16000 - 16999

        /// <summary>
        /// Friend codes: 16001–16004 cover repeat, self and missing follow cases, and 16005–16006
        /// are world chat limits on input length and player level.
        /// </summary>
        public const int FAIL_FOLLOW_REPEAT = 16001; // 重复关注好友
        public const int FAIL_FOLLOW_SELF = 16002; // 关注好友为自己
        public const int FAIL_UNFOLLOW_SELF = 16003; // 取消关注为自己
        public const int FAIL_NOT_FOLLOW_RELATION = 16004; // 没有关注关系
        public const int FAIL_SEARCH_SELF = 16002; // 搜索好友为自己
        public const int FAIL_WORLD_CHAT_INPUT_TOO_LONG = 16005; // 世界聊天输入内容过长
        public const int FAIL_WORLD_CHAT_PLAYER_LEVEL_UNREACH = 16006; // 世界聊天需要的玩家等级不足

        #endregion

        #region 邀请战斗相关 17000 - 17999

        /// <summary>
        /// Fight invite codes mirror the chat ones: 17002 and 17003 restrict invites to fans or
        /// followed players just as 15004 and 15005 do for chat.
        /// </summary>
        public const int FAIL_INVITE_FIGHT_REPEAT = 17001; // 重复邀请战斗模式
        public const int INVITE_ONLY_WITH_FANS = 17002; // 只有粉丝可以邀请竞技
        public const int INVITE_ONLY_WITH_FOLLOWS = 17003; // 只有关注的好友可以邀请

        #endregion

        #region 任务模块

        /// <summary>
        /// Mission codes sit in 18001–18003; the region header gives no range, but the values
        /// follow the same one-block-per-thousand pattern.
        /// </summary>
        public const int FAIL_MISSION_NOT_EXIST = 18001; // 任务模块没有对应的任务
        public const int FAIL_MISSION_COMPLETED = 18002; // 任务已经完成了
        public const int FAIL_MISSION_REQUIRED_UNREACH = 18003; // 任务达成要求的前置没达到

        #endregion

        #region 邮件系统

        /// <summary>
        /// Mail codes are declared out of numeric order: 19002 is a repeat claim of attachment
        /// items, 19003 means there are no items to claim.
        /// </summary>
        public const int FAIL_EMAIL_NOT_EXISTS = 19001; // 邮件不存在
        public const int FAIL_EMAIL_ATTACHMENT_NOT_RECEIVE = 19003; // 邮件里面没有道具可以领取
        public const int FAIL_EMAIL_DUP_ATTACHMENT_RECEIVE = 19002; // 重复领取邮件道具

        #endregion

        #region 签到活动
        /// <summary>
        /// Sign-in codes pair by kind: 20001 and 20003 are repeat claims for newcomer and weekly
        /// sign-in, 20002 and 20004 mean there is no reward for today, and 20005 is a weekly date
        /// mismatch.
        /// </summary>
        public const int FAIL_TAKE_FRESHMAN_SIGN_DUP = 20001; // 重复领取新手签到
        public const int FAIL_TAKE_FRESHMAN_SIGN_NO_REWARDS_TODAY = 20002; // 新手签到没有当日的领取的奖励
        public const int FAIL_TAKE_WEEKLY_SIGN_DUP = 20003; // 重复领取每周签到
        public const int FAIL_TAKE_WEEKLY_SIGN_NO_REWARDS_TODAY = 20004; // 每周签到没有当日的领取的奖励
        public const int FAIL_TAKE_WEEKLY_SIGN_DATE_ERR = 20005; // 每周签到时间不对
        #endregion

        #region 仓库系统
        /// <summary>
        /// Warehouse upgrade codes: level already at the cap, an upgrade already in progress, and
        /// an upgrade already finished.
        /// </summary>
        public const int FAIL_WARE_HOUSE_LEVEL_OVER_MAX = 21001; // 仓库等级已达上限
        public const int FAIL_UP_WARE_HOUSE_NOT_FINISH = 21002; // 你已经在进行仓库升级
        public const int FAIL_UP_WARE_HOUSE_FINISH = 21003; // 提示仓库升级已完成
        #endregion

        #region 广告系统

        /// <summary>
        /// The advertisement codes carry no notes; they take the 22000 block after the warehouse
        /// codes.
        /// </summary>
        public const int FAIL_CHECK_ADVERTISEMENT_CODE = 22001;
        public const int FAIL_TAKE_ADVERTISEMENT_REWARD_MAX = 22002;

        #endregion
    }
}
