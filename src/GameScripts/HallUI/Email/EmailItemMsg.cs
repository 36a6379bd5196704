/*
 * Shows the props attached to one email in the fixed set of child cells under "Props". Awake
 * collects each cell's PropItemMsg, adding one if absent, and routes its Notify to
 * onClickPropItem. setMsgToView fills the first email.prop.Count cells with PropInv entries from
 * PropManager and hides the remaining cells. Attachments beyond the number of cells are not shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class EmailItemMsg : IMsg
    {
        private List<IMsg> Props;
        public EmailItemMsg()
            : base()
        {

        }
        protected override void Awake()
        {
            base.Awake();
            CatchProps(transform.Find("Props"));
        }

        private void CatchProps(Transform Grid)
        {
            if (Props == null)
            {
                Props = new List<IMsg>();
            }
            // Clearing the list keeps a repeat call from adding the same cells twice.
            Props.Clear();
            for (int i = 0, size = Grid.childCount; i < size; i++)
            {
                Transform child = Grid.GetChild(i);
                PropItemMsg item = child.GetComponent<PropItemMsg>();
                if (item == null)
                {
                    item = child.gameObject.AddComponent<PropItemMsg>();
                }
                item.Notify = onClickPropItem;
                Props.Add(item);
            }
        }

        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            com.melretra.yangyang.protobuf.Email email = body as com.melretra.yangyang.protobuf.Email;
            for (int i = 0, size = Props.Count; i < size; i++)
            {
                if(i >= email.prop.Count)
                {
                    Props[i].gameObject.SetActive(false);
                    continue;
                }
                // Each attachment's id and count are turned into a PropInv for display.
                PropInv prop = QFramework.QSingleton<PropManager>.Instance.getPropInv(email.prop[i].id,email.prop[i].num);
                Props[i].setMsgToView(i, prop);
            }
        }

        private void onClickPropItem(IMsg im)
        {
            if (body == null)
            {
                return;
            }
            com.melretra.yangyang.protobuf.Email data = (body as com.melretra.yangyang.protobuf.Email);
            // The clicked cell's index is used as the position in the email's prop list, matching
            // the index passed in setMsgToView.
            com.melretra.yangyang.protobuf.Prop prop = data.prop[im.index];
            Debug.Log("Clicked PropID " + prop.id);
        }
    }
}
