/*
 * Binds one room entry to a list cell: Awake caches the labels and sprite by their child paths,
 * and setMsgToView writes the ticket and chip prices with an "x" prefix and uses the room's picurl
 * as the sprite name.
 */
using com.melretra.yangyang.protobuf;

using UnityEngine;

namespace Sky.Privirex
{
    public class FieldItemMsg : IMsg
    {
        private UILabel lbl_tickets;
        private UILabel lbl_chip;
        private UILabel lbl_name;
        private UISprite icon;

        public FieldItemMsg()
            :base()
        {

        }

        protected override void Awake()
        {
            base.Awake();
            lbl_name = transform.Find("FieldInfo/lbl_name").GetComponent<UILabel>();
            lbl_tickets = transform.Find("FieldInfo/tickets/lbl_num").GetComponent<UILabel>();
            lbl_chip = transform.Find("FieldInfo/chips/lbl_num").GetComponent<UILabel>();
            icon = transform.Find("icon").GetComponent<UISprite>();
        }

        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            // The body must be a RoomInfo, because any other type makes info null and the next
            // line throws; a ticket price of 5 is shown as "x5".
            RoomInfo info = body as RoomInfo;
            lbl_tickets.text = "x" + info.ticket.price;
            lbl_chip.text = "x" + info.chip.price;
            icon.spriteName = info.picurl;
        }
    }
}
