/*
 * Sends the newcomer sign-in request and rebuilds ItemList from the response, with one FiveDayItem
 * per entry, then dispatches the Refresh event for the view. curDay must be set before the
 * response arrives, since it marks missed days. A non-200 result leaves the old list untouched.
 */
using System.Collections.Generic;
using QFramework;
using com.melretra.yangyang.protobuf;
using UniEventDispatcher;

namespace Sky.Privirex
{
public class FiveDayManager : QSingleton<FiveDayManager> {
	private FiveDayManager(){

		_itemList = new List<FiveDayItem>();
	}
	
	List<FiveDayItem> _itemList;
	public List<FiveDayItem> ItemList{
		get{return _itemList;}
		set{_itemList = value;}
	}
	public int curDay;

	public void getFreshManSignInfoReq()
	{
		NetWorkManager.GetInstance().SendMessage(new GetFreshManSignInfoReq(),receiveStartGameSignInfoResp,true);
	}
	private bool receiveStartGameSignInfoResp(object resp)
	{
		NotifyProtocol respond = resp as NotifyProtocol;

		if(respond.result == 200){
			ItemList.Clear();

			var freshManSignInfosTookDays = respond.getFreshManSignInfoResp.tookDays;

			for (int i = 0; i < respond.getFreshManSignInfoResp.freshManSignInfos.Count; i++) {
				var freshManSignInfoTmp = respond.getFreshManSignInfoResp.freshManSignInfos [i];
				int state = 0;
				// Day i+1 taken gives state 1; untaken with i < curDay gives 2; otherwise 0. With
				// curDay 3 and tookDays {1}, the states are 1, 2, 2, 0, 0.
				if(freshManSignInfosTookDays.Contains(i + 1)){
					state = 1;
				}else{
					if(i < curDay){
						state = 2;
					}
				}
				FiveDayItem fiveDayItemInfo = new FiveDayItem(freshManSignInfoTmp.day,freshManSignInfoTmp.rewards,state,freshManSignInfoTmp.imgId,freshManSignInfoTmp.showDes);
				ItemList.Add(fiveDayItemInfo);
			}
			NotificationCenter.GetInstance().DispatchEvent(FiveDayViewEvent.Refresh.ToString(), null);

		}
	           return true;
	}
}
}
