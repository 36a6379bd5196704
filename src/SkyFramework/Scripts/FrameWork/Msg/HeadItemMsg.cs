/*
 * Binds one head item row from a PropInv. Awake caches the child widgets by name, setMsgToView
 * sets the head image and name and shows the buy button only while the item is locked, and
 * setSelect switches between the selected and unselected looks.
 */
using UnityEngine;

namespace Sky.Privirex
{
	public class HeadItemMsg : IMsg
	{
		#region Field
		private UISprite icon_mark;
		private UISprite icon_head;
		private UISprite icon_select;
		private UISprite icon_equiped;
		private UILabel lbl_name;
		private UILabel lbl_buff;
		private UIButton btn_buy;
		private UIButton btn_equip;

		#endregion

		#region Method
		protected override void Awake()
		{
			base.Awake();

			icon_mark = transform.Find("mark_icon").GetComponent<UISprite>();
			icon_head = transform.Find("head_icon").GetComponent<UISprite>();
			icon_select = transform.Find("select_icon").GetComponent<UISprite>();
			icon_equiped = transform.Find("equiped_icon").GetComponent<UISprite>();
			lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
			lbl_buff = transform.Find("lbl_buff").GetComponent<UILabel>();
			btn_buy = transform.Find("btn_buy").GetComponent<UIButton>();
			btn_equip = transform.Find("btn_equip").GetComponent<UIButton>();
		}

		public override void setMsgToView(int index, object body)
		{
			base.setMsgToView(index, body);

			// This is a direct cast, so a body that is not a PropInv throws InvalidCastException.
			var item = (PropInv)body;
			icon_head.spriteName = SkyTools.getPropImg(item.PropId);
			lbl_name.text = item.Name;

			btn_buy.gameObject.SetActive(item.isLock);            
		}

		/// <summary>
		/// The selected and equipped markers follow flag together, and the equip button shows only
		/// when flag is false.
		/// </summary>
		public void setSelect(bool flag){
			icon_select.gameObject.SetActive(flag);
			icon_equiped.gameObject.SetActive(flag);
			btn_equip.gameObject.SetActive(!flag);
		}
		#endregion

	}
}
