using UnityEngine;

namespace Sky.Privirex {
    public class goSheepIcon : MonoBehaviour
    {

        public int SheepType;


        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {



        }

        /// <summary>
        /// 设置羊头像动画或者帅哥头像
        /// </summary>
        /// <param name="i"></param>
        public void setTypeIcon(int i, string playerID)
        {
            SheepType = i;
            // Needs a UISprite on this GameObject. Example: playerID "AB" with i 2 gives
            // "sheepIcon_ab_2".
            gameObject.GetComponent<UISprite>().spriteName = "sheepIcon_" + playerID.ToLower() + "_" + i;
        }
    }
}
