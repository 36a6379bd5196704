/*
 * Fills one info tip with the stats of the sheep in zero-based slot i, read from sheepInfo.json on
 * Start: name, icon, power, velocity, score and a row of stars sized to the star count.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class sheepInfoTipItem : MonoBehaviour
    {
        /// <summary>
        /// Zero-based slot: 0 reads entry "sheep1" and icon "sheep_1". A value at or beyond the
        /// entry count leaves the tip untouched.
        /// </summary>
        public int i;

        public UIGrid starGrid;
        public UILabel lbl_name;
        public UILabel lbl_power;
        public UILabel lbl_volecity;
        public UILabel lbl_score;
        public UISprite spr_sheepIcon;

        private void RefreshData()
        {
            Dictionary<string, object> sheepinfo = GameUtil.getJson("sheepInfo.json");
            if (i < sheepinfo.Count)
            {
                var tempdic = sheepinfo["sheep" + (i + 1)] as Dictionary<string, object>;
                // These casts need the fields stored as boxed long values; any other boxed type
                // throws InvalidCastException.
                long star = (long)tempdic["star"];
                string sheepname = tempdic["name"] as string;
                string sheepicon = "sheep_" + (i + 1);
                long power = (long)tempdic["kg"];
                long speed = (long)tempdic["velocity"];
                long score = (long)tempdic["score"];

                // The first star child is the template. Stars are cloned up to the count or
                // destroyed from the end; for example, 5 children and star 3 remove children 4 and
                // 3.
                GameObject starTmp = starGrid.transform.GetChild(0).gameObject;
                for (int j = starGrid.transform.childCount; j < star; j++)
                {
                    NGUITools.AddChild(starGrid.gameObject, starTmp);
                }
                for (int j = starGrid.transform.childCount; j > star; j--)
                {
                    Destroy(starGrid.transform.GetChild(j - 1).gameObject);
                }
                // Layout runs after a short delay because Destroy only removes objects at the end
                // of the frame.
                starGrid.Invoke("Reposition", 0.01f);

                lbl_name.text = sheepname;
                spr_sheepIcon.spriteName = sheepicon;
                lbl_power.text = power.ToString();
                lbl_volecity.text = speed.ToString();
                lbl_score.text = score.ToString();
            }
        }

        void Start()
        {
            RefreshData();
        }

        void Update()
        {

        }
    }
}
