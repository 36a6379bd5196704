using UnityEngine;

namespace Sky.Privirex
{
    public enum BUBBLE_RULE_TYPE
    {
        BUBBLE_RULE_TYPE_NULL = 0,
        BUBBLE_RULE_TYPE_Start = 0x20,				// 开始行进
        BUBBLE_RULE_TYPE_Move = 0x10,				// 朝目标位置行进的过程中
        BUBBLE_RULE_TYPE_Half = 0x21,               // 胡萝卜达到一半高度.
        BUBBLE_RULE_TYPE_Goal = 0x22,               // 达到位置,
        BUBBLE_RULE_TYPE_Hitforward = 0x40,			// 被对手撞击, 但自己的目标位置 没有靠后运动  
        BUBBLE_RULE_TYPE_Hitback = 0x41,			// 被对手撞击, 但自己的目标位置 靠后了
        BUBBLE_RULE_TYPE_Hitlong = 0x30,			// 被对手撞击, 射程增加了
        BUBBLE_RULE_TYPE_Hitsupport = 0x80,			// 队友互相补充力量
        BUBBLE_RULE_TYPE_GetGlass = 0x70,			// 得到记分卡, 获得1~3分
        BUBBLE_RULE_TYPE_GetProp = 0x60,			// 得到道具
        BUBBLE_RULE_TYPE_RemoveProp = 0x50,			// 没有得到道具, 道具没有了
        /// <summary>
        /// The mask keeps the high 4 bits as priority. For example, Hitback 0x41 &amp; 0xF0 gives
        /// 0x40, the same priority as Hitforward.
        /// </summary>
        PRIROTY_MASK = 0xF0,                        // 优先级掩码(高4位)
    }
}
