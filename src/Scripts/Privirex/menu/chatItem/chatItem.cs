/*
 * Renders one chat line. Assigning Data checks the sender's userId to decide whether the line is
 * the local player's, then shows only the matching bubble with its head icon and text.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 一条聊天: 自己说的显示在右边(Selfchat), 别人说的显示在左边(oppchat)
    /// </summary>
    public class chatItem : MonoBehaviour
    {
        public GameObject Selfchat;//自己的聊天气泡
        public UISprite SelfchatHead;//自己的头像
        public GameObject oppchat;//对方的聊天气泡
        public UISprite oppchatHead;//对方的头像

        private ChatInfo data;
        public ChatInfo Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;

                // Compares the sender with the logged-in user's id; the other bubble is hidden so
                // a reused item never shows both.
                bool bMe = data.simpleUser.userId == NetworkGameData.Users.userId;
                Selfchat.SetActive(bMe);
                oppchat.SetActive(!bMe);
                if (bMe)
                {
                    SelfchatHead.spriteName = SkyTools.getPropIcon(data.simpleUser.headId);
                    // Passing true lets GetComponentInChildren also find a TextAdapter on an
                    // inactive child.
                    Selfchat.GetComponentInChildren<TextAdapter>(true).SetValue(data.text);
                }
                else
                {
                    oppchatHead.spriteName = SkyTools.getPropIcon(data.simpleUser.headId);
                    oppchat.GetComponentInChildren<TextAdapter>(true).SetValue(data.text);
                }
            }
        }
    }
}
