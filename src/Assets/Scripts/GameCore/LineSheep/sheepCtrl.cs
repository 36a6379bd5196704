/*
 * Holds one sheep type's weight, velocity and score, plus the side it belongs to, which setOwenr
 * limits to MySheep or EnemySheep.
 */
namespace Sky.Privirex
{
    public class sheepInfo
    {
        public sheepOwner Owenr;
        public float kg;
        public float velocity;
        public int score;

        public sheepInfo(int kg, int velocity, int score)
        {
            this.kg = kg;
            this.velocity = velocity;
            this.score = score;
        }

        /// <summary>
        /// 设置羊主人
        /// </summary>
        /// <param name="owenr">赋枚举值</param>
        /// <returns></returns>
        public bool setOwenr(sheepOwner owenr)
        {
            // Any other value leaves Owenr unchanged and returns false.
            if (owenr == sheepOwner.EnemySheep || owenr == sheepOwner.MySheep)
            {
                Owenr = owenr;
                return true;
            }
            return false;
        }
    }
}
