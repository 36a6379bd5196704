/*
 * Collects each side's weight, count and contact sheep, and reports whether both sides together
 * form a combat group.
 */
namespace Sky.Privirex
{
    using System.Runtime.CompilerServices;
    using UnityEngine;

    public class CombatListSheepInfo
    {
        private const int combatListSheepCount = 6;
        public float ownerKg;
        public int ownerCount;
        public sheep ownerContactSheep;
        public float enemyKg;
        public int enemyCount;
        public sheep enemyContactSheep;

        /// <summary>
        /// True only when both sides have sheep, at least six in total, and each side has a contact
        /// sheep; e.g. 2 owner plus 4 enemy with both contacts gives true.
        /// </summary>
        public bool IsCombatList =>
            ((((this.ownerCount != 0) && (this.enemyCount != 0)) && ((this.ownerCount + this.enemyCount) >= 6)) && ((this.ownerContactSheep != null) && (this.enemyContactSheep != null)));
    }
}
