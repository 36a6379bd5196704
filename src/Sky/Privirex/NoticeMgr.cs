/*
 * Notice kind codes and a notice-view exit event; the kinds are declared as 2, 1, 0.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using yangyang;
using yangyang.Type;
using QFramework;

namespace Sky.Privirex
{
    public enum NoticeTypeEnum
    {
        NoticeTypeKillGame = 0x02, // 弹窗公告
        NoticeTypeActivity = 0x01,// 活动
        NoticeTypeNormal = 0x00, // 普通跑马灯公告
    };

    public enum NoticeViewEvent
    {
        ExitNotice, //退出公告
    }
}
