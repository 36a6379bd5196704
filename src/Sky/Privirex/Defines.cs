/*
 * Shared game enumerations for sheep, modes, battle outcomes, states, prop holes, buffs, ads,
 * guide steps, invites, network and scene events, plus the ViewType bit flags that combine view
 * layout options.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace Sky.Privirex
{
    public enum SheepType
    {
        /// <summary>
        /// Numbering starts at 1, so sheep_5 is 5 and default(SheepType), 0, has no name.
        /// </summary>
        sheep_1 = 1,
        sheep_2,
        sheep_3,
        sheep_4,
        sheep_5
    }

    public enum GameMode
    {
        Normal = 0,
        Crazy = 1,
        Overtime = 2
    }

    public enum ModeType
    {
        Classics = 1,
        Eat = 3,
        Prop = 4,
        Super = 5
    }

    public enum BattleEndState
    {
        /// <summary>
        /// Outcomes run 0 to 3: lose, give up, victory, straight victory.
        /// </summary>
        BattleEndState_Lose = 0,
        BattleEndState_GiveUp = 1,
        BattleEndState_Victory = 2,
        BattleEndState_StraightVictory = 3,
    }

    //battlerepport type
    public enum BattleReportType
    {
        BattleReportType_Normal = 1,
        BattleReportType_Video,
    }

    public enum EndStates
    {
        /// <summary>
        /// NULL and Victory both have the value 0, so a comparison cannot tell them apart, and
        /// Defeat follows as 1.
        /// </summary>
        NULL = 0,
        Victory = 0,
        Defeat,
    }

    public enum OverStates
    {
        NULL = 0,
        KO,
        End,
        BALANCE,
        VIDEOEND,
    }

    public enum SheepStates
    {
        Run = 0,
        Hit
    }

    public enum UfoStates
    {
        FLYTOSHEEP = 0,//飞向sheep
        SUCK,          //吸收过程
        LEAVE          //离开
    }

    public enum HandSheepStates
    {
        EMPTY = 0,//空的
        FULL,     //满的
        ONSELETE  //可选中
    }
    /// <summary>
    /// Because the error value is -1, the three hole ids come out as 0, 1 and 2.
    /// </summary>
    public enum INGAMEPROPHOLEID
    {
        INGAMEPROPHOLEID_ERROR = -1,
        INGAMEPROPHOLEID1,
        INGAMEPROPHOLEID2,
        INGAMEPROPHOLEID3,
    }

    /// <summary>
    /// TempReduceSpeed takes DOUBLE_SCORE's value 2, and numbering continues from there: AddWeight
    /// 3, AddSpeed 4, AddScoreMin 5.
    /// </summary>
    public enum BUFFType
    {
        WIND = 1, //挡风Buff
        DOUBLE_SCORE,//双倍积分Buff
        TempReduceSpeed = DOUBLE_SCORE,//道具Buff(按线路)的上界，其上为水果Buff
        AddWeight,//加体重
        AddSpeed,//狂暴，加速度
        AddScoreMin,//加积分下限
    }

    public enum AdsType
    {
        /// <summary>
        /// Ad kinds use the values 1001 to 1003; AdsTypeStart stays at 0.
        /// </summary>
        AdsTypeStart = 0,
        CoinAds = 1001,
        GrassAds = 1002,
        RandomAds = 1003,
    }

    public enum GameStates
    {
        NULL = 0,
        Prepare,
        CountDown,
        Play,
        Pause,
        Over,
    }

    /// <summary>
    /// The two owners have opposite signs, -1 and 1, so negating one value gives the other.
    /// </summary>
    public enum sheepOwner
    {
        MySheep = -1,
        EnemySheep = 1,
    }

    public enum GETCARDTYPE
    {
        GETCARD_HEAD = 0,
        GETCARD_END,
    }

    public enum LineId
    {
        LineIdStart = 0,
        LineId1,
        LineId2,
        LineId3,
        LineId4,
        LineId5,
        LineIdEnd,
    }

    internal enum Effect_TYPE
    {
        boom = 0,
    }

    public enum UIAnimationName
    {
        USE_PROP_REFESH_ENEMY_CARD = 0,
        USE_PROP_REFESH_MY_CARD,
        USE_PROP_ADD_ENEMY_CD,
    }

    public enum GuideAction
    {
        DownSheep = 0,
        ShowSheepTip,
        ShowCD,
        hideUI,
        showCenterUI,
        saveSheep,
        setDownFruit,
        selectSaveSheep,
    }

    public enum INVITETYPE
    {
        ENTER_INVITE = 0,
        LEAVE_INVITE,
        ENTER_ROOM,
        ADD_INVITT_POPUP,
        REMOVE_INVITT_POPUP,
    }

    public enum EVENT_NetWork
    {
        RELOGIN = 1,
        ServerMSGError,
    }

    public enum SceneEventType
    {
        SceneEventType_STARTLOADING_ENTER = 0,
        SceneEventType_STARTLOADING_LEAVE,
        SceneEventType_LOGIN_ENTER,
        SceneEventType_LOGIN_LEAVE,
        SceneEventType_START_ENTER,
        SceneEventType_START_LEAVE,
    }

    public enum TimeEventENUM
    {
        NewDay = 0,
    }

    /// <summary>
    /// Bit flags that combine by OR: fortune_head is 8 | 16 = 24, fortune_back is 8 | 32 = 40 and
    /// door_fly_out is 128 | 2 = 130. Several names are aliases: reset, MATCH_VIEW,
    /// VIEW_TYPE_CENTER and ViewTypeStage all equal cantBack, 2, and normal is 0.
    /// </summary>
    public enum ViewType
    {
        levitate = 1,
        cantBack = 2,
        hideTitle = 4,
        withFortune = 8,
        withHead = 16,
        withBackBtn = 32,
        fortune_head = withFortune | withHead,
        fortune_back = withFortune | withBackBtn,
        normal = 0,
        title = hideTitle,
        coin = withFortune,
        head = withHead,
        backbtn = withBackBtn,
        reset = cantBack,
        capsule = 64,
        door_fly_out = 128 | cantBack,//进匹配界面的开门动画
        MATCH_VIEW = cantBack,
        VIEW_TYPE_CENTER = cantBack,
        ViewTypeStage = cantBack,
    }
}
