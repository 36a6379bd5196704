using System;

namespace Sky.Privirex
{
    /// <summary>
    /// 写进KeyFrame日志的一条记录：本机时间、对局进行时间、发生的事.
    /// </summary>
    [Serializable]
    public class TagLogKeyFrame
    {
        public long localTime;  //本机时间(毫秒)
        public int time;        //对局进行时间(毫秒)
        public string commnd;   //说明
    }
}
