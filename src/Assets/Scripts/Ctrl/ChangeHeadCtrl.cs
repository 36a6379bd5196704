/*
 * Drives the head-picker screen: it tracks which listed head item is selected and keeps highlights
 * in step as items are filled. It sends a change request for the selected entry's PropId. The
 * manager's ChangeHead notification reaches ChangeHeadResp, so ShowView must run before a request,
 * and OutView unregisters it.
 */
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using UnityEngine;
namespace Sky.Privirex
{
	public class ChangeHeadCtrl
	{
		public static readonly ChangeHeadCtrl Instance = new ChangeHeadCtrl();

		private IMsg curHead;
		private List<PropInv>  hav_heads;
		private ChangeHeadCtrl()
		{
		}

		private ChangeHeadMgr mgr  { get { return ChangeHeadMgr.Instance; } }
		private ChangeHeadView view { get { return ChangeHeadView.Instance; } }

		public void ShowView()
		{
			RegisterNotify();
		}
		public void OutView()
		{
			RemoveNotify();
            view.Out();
        }

		// notify manage

		private void RegisterNotify()
		{
			mgr.RegisterForNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, new System.Action<object>(ChangeHeadResp));
		}

		private void RemoveNotify()
		{
			mgr.RemoveNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, new System.Action<object>(ChangeHeadResp));
		}

		// data manage

		private void ChangeHeadReq(int headId)
		{
			mgr.ChangeHeadReq(headId);
		}

		private void ChangeHeadResp(object notifyPro)
		{
			NotifyProtocol noti = notifyPro as NotifyProtocol;
			// A result of 200 takes the success path, with a floating label and then an exit. Any
			// other result shows the server message in a tip.
			if (noti.result == 200)
			{
				view.ShowFlyLbl("更换成功");
				view.Exit();
			}
			else
			{
				view.PopupTips(string.Empty, noti.msg);
			}
		}

		private void BackView()
		{
			view.BackView();
		}

		public void BuyHeadResp(object notifyPro)
		{
			NotifyProtocol noti = notifyPro as NotifyProtocol;
			if (noti.result == 200)
			{
				curHead.Refresh();
			}
			else
			{
				view.PopupTips(string.Empty, noti.msg);
			}
		}

		// event

		public void SelectHeadItem(IMsg im)
        {
            PropInv prop = this.hav_heads[im.index];
            if (!prop.isLock)
            {
                // Selection is single: the old item's highlight is cleared before the new one is
                // set. curHead holds the item instance, not its index.
                if (this.curHead != null)((PropItemMsg)this.curHead).setSelect(false);
                ((PropItemMsg)im).setSelect(true);

                this.curHead = im;
            }
            else
            {
                // A locked head asks for confirmation with its price and name. Only the confirm
                // callback selects it, so cancelling leaves the current selection as it was.
                view.PopupTips(string.Empty, "是否花费" + prop.PropPrice.Price + prop.PropPrice.Name + "购买头像\"" + prop.Name + "\"吗？","确定","取消",()=>
                {
                    if (this.curHead != null) ((PropItemMsg)this.curHead).setSelect(false);
                   ((PropItemMsg)im).setSelect(true);
                   this.curHead = im;
                });
            }
                
        }

		public void ChangeHead()
		{
			if (this.curHead!=null)
			{
				ChangeHeadReq(this.hav_heads[this.curHead.index].PropId);
			}
			else
			{
				view.PopupTips(string.Empty, "请选择一个头像", "确定");
			}
		}

		// set view msg

		public void SetHeadItemMsg(int index, IMsg im)
		{
			if (index < 0 || index >= hav_heads.Count)
			{
				im.gameObject.SetActive(false);
				return;
			}
			im.gameObject.SetActive(true);

			if (im.Notify == null) { im.Notify = SelectHeadItem; }
			im.setMsgToView(index, hav_heads[index]);

			// Until something is selected, the item showing the player's current headId selects
			// itself, so the head in use starts highlighted. After that, each refilled item is
			// highlighted only if it is the same instance as curHead.
			if(curHead == null)
            {
                if (hav_heads[index].PropId == NetworkGameData.Users.headId)
                {
                    SelectHeadItem(im);
                }
            }else
            {
                ((PropItemMsg)im).setSelect(this.curHead == im);
            }
                
		}
	}
}
