/*
 * Plain data holder for one buff. The parameterless constructor leaves every property at its
 * default, so the caller sets the fields. The other constructor fills user, type and line, and
 * gives an unbounded effect time.
 */
namespace Sky.Privirex
{
    /// <summary>
    /// 一个Buff：道具Buff（挡风、双倍积分）作用于玩家的一条线路；水果Buff（加体重、加速度、加积分下限）带加成值，按时长到期.
    /// </summary>
    public class Buff
    {
        public Buff()
        {
        }

        /// <summary>
        /// 道具Buff：作用于userId玩家的第lineId条线路，时长由服务器决定，本地不计时到期.
        /// </summary>
        public Buff(long userId, BUFFType type, int lineId)
        {
            UserId = userId;
            Type = type;
            // The lineId argument is stored in ListId.
            ListId = lineId;
            // int.MaxValue milliseconds is about 24.8 days, so this duration is effectively
            // unbounded.
            EffectTime = int.MaxValue;
        }

        public BUFFType Type { get; set; }      //buff类型
        public long UserId { get; set; }        //受益玩家
        public int ListId { get; set; }         //作用的线路
        public int Attr_add { get; set; }       //加成值（体重、速度、积分下限）
        public int BuffFruitId { get; set; }    //来源水果的物件id
        public int EffectRange { get; set; }    //作用范围 1全局 2单个羊羊 3部分羊羊
        public int EffectTime { get; set; }     //持续时间(毫秒)
        public int DurationTime { get; set; }   //已经持续的时间(毫秒)
    }
}
