/*
 * Shows an award slot's revealed item: the real* fields are filled in first, and ShowRealItem
 * copies them into the icon and labels and hides the arrow.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class AwardItemCtrl : MonoBehaviour
    {

        public UISprite awardIcon;
        public UILabel lblName;
        public UILabel lblNum;

        public string realIconName;
        public string realName;
        public string realNum;
        public GameObject arrow;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }


        public void ShowRealItem()
        {

            // With no real icon name nothing changes, the arrow included.
            if (!string.IsNullOrEmpty(realIconName))
            {
                awardIcon.spriteName = realIconName;
                lblName.text = realName;
                lblNum.text = realNum;
                arrow.SetActive(false);
            }


        }
    }
}
