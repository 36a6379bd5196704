/*
 * Enums for the user-info tab to show and for the analysis fields of a user record.
 */
using yangyang;
using UnityEngine;
using yangyang.Type;

namespace Sky.Privirex
{
    ///<summary>
    ///查看用户信息券类型
    ///</summary>
    public enum Userinfo_type
    {
        userInfo_info = 0,      //用户信息
        /// <summary>
        /// Declared out of order: video is 2 and report is 1, so in numeric order they run info,
        /// report, video.
        /// </summary>
        userInfo_video = 2,		//录像
        userInfo_report = 1,    //战报
    }

    ///<summary>
    ///分析数据必备项
    ///</summary>
    public enum ENUM_UserAnalysesObj
    {
        headicon = 0,
        name = 1,
        lv = 2,
        sheepnum = 3,
        score = 4,
        propnum = 5,
        foodnum = 6
    }
}
