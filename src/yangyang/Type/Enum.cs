/*
 * Declares the protobuf-net enums for coin kinds, prop kinds, friend relation and online state,
 * invite handling, search filter, result and game mode. Each member carries a ProtoEnum whose
 * Value is the number written on the wire and whose Name is its schema name; the C# value and that
 * Value are kept equal here, and renumbering a member breaks messages exchanged with peers built
 * against the old numbers.
 */
using System;

namespace yangyang.Type
{
    /// <summary>
    /// Real coins start at 1001 above the zero placeholder, so a coin field left unset decodes as
    /// COIN_TYPE_START rather than any actual currency.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"CoinType")]
    public enum CoinType
    {
        [ProtoBuf.ProtoEnum(Name = @"COIN_TYPE_START", Value = 0)]
        COIN_TYPE_START = 0,
        [ProtoBuf.ProtoEnum(Name = @"GOLD", Value = 1001)]
        GOLD = 1001, // 主游戏金币
        [ProtoBuf.ProtoEnum(Name = @"JEW", Value = 1002)]
        JEW = 1002, // 钻石	
        [ProtoBuf.ProtoEnum(Name = @"RMB", Value = 1003)]
        RMB = 1003, // 人民币
    }

    /// <summary>
    /// Prop codes fall into thousands bands: 2xxx are match props, 4xxx are grass sizes, 9001 is
    /// the object trap; the bands are not declared in numeric order, and 2002 is declared after
    /// 2003.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"PropType")]
    public enum PropType
    {
        [ProtoBuf.ProtoEnum(Name = @"PROP_TYPE_START", Value = 0)]
        PROP_TYPE_START = 0, // 道具开始

        /// <summary>
        /// Grass sizes rise with the value, from 4001 for small grass to 4005 for huge grass.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = @"S_GRASS", Value = 4001)]
        S_GRASS = 4001, // 小草
        [ProtoBuf.ProtoEnum(Name = @"M_GRASS", Value = 4002)]
        M_GRASS = 4002, // 中草
        [ProtoBuf.ProtoEnum(Name = @"L_GRASS", Value = 4003)]
        L_GRASS = 4003, // 大草
        [ProtoBuf.ProtoEnum(Name = @"XL_GRASS", Value = 4004)]
        XL_GRASS = 4004, // 超大草
        [ProtoBuf.ProtoEnum(Name = @"XXL_GRASS", Value = 4005)]
        XXL_GRASS = 4005, // 巨草

        [ProtoBuf.ProtoEnum(Name = @"REFESH_MY_CARD", Value = 2001)]
        REFESH_MY_CARD = 2001, // 让对方重新发牌
        [ProtoBuf.ProtoEnum(Name = @"SPEED_DOUBLE", Value = 2003)]
        SPEED_DOUBLE = 2003, // 小羊加速
        [ProtoBuf.ProtoEnum(Name = @"REFESH_ENEMY_CARD", Value = 2002)]
        REFESH_ENEMY_CARD = 2002, // 自己重新发牌
        [ProtoBuf.ProtoEnum(Name = @"ADD_WIND", Value = 2004)]
        ADD_WIND = 2004, // 增加一种风向
        [ProtoBuf.ProtoEnum(Name = @"UFO", Value = 2005)]
        UFO = 2005, // 发射大飞碟要求自己的队伍按照从左往右排列所有的羊
        [ProtoBuf.ProtoEnum(Name = @"SCORE_DOUBLE", Value = 2006)]
        SCORE_DOUBLE = 2006, // 作战积分加倍
        [ProtoBuf.ProtoEnum(Name = @"ADD_ENEMY_CD", Value = 2007)]
        ADD_ENEMY_CD = 2007, // 增加敌方出羊cd时间
        [ProtoBuf.ProtoEnum(Name = @"PROP_TRAP", Value = 2008)]
        PROP_TRAP = 2008, // 道具陷阱

        [ProtoBuf.ProtoEnum(Name = @"GAMEOBJECT_TRAP", Value = 9001)]
        GAMEOBJECT_TRAP = 9001, // 游戏物件陷阱
    }

    
    /// <summary>
    /// STRANGER is 0, which is also what protobuf yields when no relation is sent; FRIEND is 3,
    /// numerically FOLLOWER plus FANS.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"FriendRelationshipType")]
    public enum FriendRelationshipType
    {
        [ProtoBuf.ProtoEnum(Name = @"FOLLOWER", Value = 1)]
        FOLLOWER = 1, // 关注
        [ProtoBuf.ProtoEnum(Name = @"FANS", Value = 2)]
        FANS = 2, // 粉丝
        [ProtoBuf.ProtoEnum(Name = @"FRIEND", Value = 3)]
        FRIEND = 3, // 好友
        [ProtoBuf.ProtoEnum(Name = @"STRANGER", Value = 0)]
        STRANGER = 0, // 陌生人
    }

    
    [ProtoBuf.ProtoContract(Name = @"FriendStateType")]
    public enum FriendStateType
    {
        [ProtoBuf.ProtoEnum(Name = @"OFFLINE", Value = 0)]
        OFFLINE = 0, // 离线
        [ProtoBuf.ProtoEnum(Name = @"FREE", Value = 1)]
        FREE = 1, // 空闲
        [ProtoBuf.ProtoEnum(Name = @"BUSY", Value = 2)]
        BUSY = 2, // 忙碌
    }

    /// <summary>
    /// Steps of an invitation exchange: the inviter sends Invite or Cancel, the invited player
    /// answers Accept or Refuse.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"HandleMsg")]
    public enum HandleMsg
    {
        [ProtoBuf.ProtoEnum(Name = @"Invite", Value = 1)]
        Invite = 1, // 邀请
        [ProtoBuf.ProtoEnum(Name = @"Cancel", Value = 2)]
        Cancel = 2, // 取消邀请
        [ProtoBuf.ProtoEnum(Name = @"Accept", Value = 3)]
        Accept = 3, // 同意
        [ProtoBuf.ProtoEnum(Name = @"Refuse", Value = 4)]
        Refuse = 4, // 拒绝	
    }

    
    [ProtoBuf.ProtoContract(Name = @"SearchType")]
    public enum SearchType
    {
        [ProtoBuf.ProtoEnum(Name = @"SearchALL", Value = 0)]
        SearchALL = 0, // 玩家全部
        [ProtoBuf.ProtoEnum(Name = @"SearchFOLLOWER", Value = 1)]
        SearchFOLLOWER = 1, // 关注玩家
        [ProtoBuf.ProtoEnum(Name = @"SearchFANS", Value = 2)]
        SearchFANS = 2, // 粉丝玩家
    }


    /// <summary>
    /// Result names only OK, with the same 200 as ErrorCodes_Fields.SUCCESS.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"Result")]
    public enum Result
    {
        [ProtoBuf.ProtoEnum(Name = @"OK", Value = 200)]
        OK = 200, // 成功
    }

    [ProtoBuf.ProtoContract(Name = @"GameModsType")]
    public enum GameModsType
    {
        [ProtoBuf.ProtoEnum(Name = @"MATCH", Value = 2)]
        MATCH = 2, // 排位赛
    }

}
