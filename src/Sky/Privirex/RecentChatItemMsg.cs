/*
 * Shows one recent-chat row: the friend's name, head icon and online-state colour, plus the text
 * and time of a message and an unread dot. setMsgToView fills the row from an object[] of {
 * Friend, WordsItemInfo }. setSelect toggles the selection marker and clears the unread dot when
 * the row is selected. Each method first runs its static delegate instead of its own body when
 * that delegate is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
namespace Sky.Privirex {
public class RecentChatItemMsg : IMsg {
    /// <summary>
    /// Shared by all rows and maps a friend state to its status-dot colour: light grey for OFFLINE,
    /// green for FREE and red for BUSY. A state outside these three makes the lookup in
    /// setMsgToView throw KeyNotFoundException.
    /// </summary>
    private static Dictionary<yangyang.Type.FriendStateType, Color> statuDic = new Dictionary<yangyang.Type.FriendStateType, Color>
    {
        { yangyang.Type.FriendStateType.OFFLINE, new Color(0.8235294f, 0.8235294f, 0.8235294f) },
        { yangyang.Type.FriendStateType.FREE, new Color(0f, 1f, 0.25490198f) },
        { yangyang.Type.FriendStateType.BUSY, new Color(1f, 0f, 0f) },
    };
    private UILabel lbl_name;
    private UILabel lbl_chatcontent;
    private UILabel lbl_time;
    private UISprite icon_head;
    private UISprite icon_status;
    private UISprite icon_readPoint;
    private UISprite icon_select;
    private static XLua.__Gen_Hotfix_Delegate1 _c__Hitfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_Awake;
    private static XLua.__Gen_Hotfix_Delegate23 __Hitfix0_setMsgToView;
    private static XLua.__Gen_Hotfix_Delegate32 __Hitfix0_setSelect;
    public RecentChatItemMsg()
    {
        if (_c__Hitfix0_ctor != null)
        {
            _c__Hitfix0_ctor.Invoke(this);
        }
    }
    protected override void Awake()
    {
        if (__Hitfix0_Awake != null)
        {
            __Hitfix0_Awake.Invoke(this);
            return;
        }
        base.Awake();
        icon_head = transform.Find("left/icon").GetComponent<UISprite>();
        lbl_name = transform.Find("center/name").GetComponent<UILabel>();
        lbl_chatcontent = transform.Find("center/lbl_chatcontent").GetComponent<UILabel>();
        lbl_time = transform.Find("center/lbl_time").GetComponent<UILabel>();
        icon_status = transform.Find("center/icon_status").GetComponent<UISprite>();
        icon_readPoint = transform.Find("center/redpoint").GetComponent<UISprite>();
        icon_select = transform.Find("icon_select").GetComponent<UISprite>();
    }
    public override void setMsgToView(int index,object body)
    {
        if (__Hitfix0_setMsgToView != null)
        {
            __Hitfix0_setMsgToView.Invoke(this, index, body);
            return;
        }
        base.setMsgToView(index,body);
        object[] args = body as object[];
        // args[0] must be the Friend and args[1] the WordsItemInfo; swapping them or passing
        // another shape yields nulls that fail on first use.
        com.melretra.yangyang.protobuf.Friend friend = args[0] as com.melretra.yangyang.protobuf.Friend;
        WordsItemInfo words = args[1] as WordsItemInfo;
        lbl_name.text = friend.friend.nickName;
        lbl_chatcontent.text = words.Text;
        // The message time is converted from its integer form and shown as a 24-hour clock with
        // seconds, e.g. 14:05:09; the date is dropped.
        lbl_time.text = GameUtil.CovertIntDateTime(words.Time).ToString("HH:mm:ss");
        icon_readPoint.gameObject.SetActive(!words.IsRead);
        icon_head.spriteName = SkyTools.getPropIcon(friend.friend.headId);
        // friend.state is cast to FriendStateType and used as the key for the colour lookup.
        icon_status.color = statuDic[(yangyang.Type.FriendStateType)friend.state];
    }
    public void setSelect(bool flag)
    {
        if (__Hitfix0_setSelect != null)
        {
            __Hitfix0_setSelect.Invoke(this, flag);
            return;
        }
        // Selecting a row hides its unread dot, but deselecting does not bring it back; only the
        // next setMsgToView re-shows it from IsRead.
        if (flag)
        {
            icon_readPoint.gameObject.SetActive(false);
        }
        icon_select.gameObject.SetActive(flag);
    }
} } 
