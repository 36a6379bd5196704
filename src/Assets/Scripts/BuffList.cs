/*
 * Keeps the buffs in a single list that is exposed directly through Buff. Whole Buff objects are
 * appended as given, while buffs added by type only are deduplicated through IsBuff.
 */
using System.Collections.Generic;

namespace Sky.Privirex
{
    /// <summary>
    /// 羊羊身上的buff容器.
    /// </summary>
    public class BuffList
    {
        private List<Buff> buff = new List<Buff>();

        public List<Buff> Buff { get { return buff; } }

        /// <summary>
        /// 加上一个水果buff.
        /// </summary>
        public void AddBuff(Buff b)
        {
            // No duplicate check is made here, so a type can appear several times in the list.
            buff.Add(b);
        }

        /// <summary>
        /// 加上一种道具buff，同种只算一次.
        /// </summary>
        public void AddBuff(BUFFType type)
        {
            if (!IsBuff(type))
            {
                // Type-only entries keep default user, line and time values.
                buff.Add(new Buff() { Type = type });
            }
        }

        public void ReMoveBuff(Buff b)
        {
            buff.Remove(b);
        }

        public void ReMoveBuff(BUFFType type)
        {
            // Removes every entry of this type, including entries added through the Buff overload.
            buff.RemoveAll(c => c.Type == type);
        }

        public bool IsBuff(BUFFType type)
        {
            return buff.Exists(c => c.Type == type);
        }
    }
}
