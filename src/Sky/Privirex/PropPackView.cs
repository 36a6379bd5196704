/*
 * Shows a paged prop shop backed by PropPackCtrl: a horizontal UIWrapContent list of props, a
 * detail panel with name and description, and either a buy section or an unlock section. The
 * controller pushes text, prices and the buy count into the setter methods. Button and input
 * handlers forward user actions back to the controller. Page buttons move the scroll view by one
 * item width with a spring animation.
 */
using UnityEngine;
using XLua;

namespace Sky.Privirex{
	[Hotfix]
	public class PropPackView : IView{
		public static readonly string PrefabName = "PropPack";
		static PropPackView instance;
		/// <summary>
		/// Spring strength passed to SpringPanel.Begin for each page move.
		/// </summary>
		public float strength;

		UIScrollView SV;
		UIWrapContent Wrap;
		UILabel lbl_propName;
		UILabel lbl_propDesc;
		UILabel lbl_perprice;
		UILabel lbl_totalprice;
		UILabel lbl_unlock;
		UILabel lbl_fulltip;
		UIInput input_buyNum;
		UISprite icon_perprice;
		UISprite icon_totalprice;
		GameObject buyObj;
		GameObject unlockObj;

		private PropPackView(){
		}

		public static PropPackView Instance{
			get{
				if(instance == null){
					instance = IView.InitInstance<PropPackView>(PrefabName);
				}
				return instance;
			}
		}

		PropPackCtrl ctrl{
			get{ return PropPackCtrl.Instance; }
		}

		/// <summary>
		/// Awake caches components by fixed child paths and hooks item initialization, so the
		/// prefab layout must match these names.
		/// </summary>
		protected override void Awake(){
			base.Awake();
			SV = transform.Find("Scroll View").GetComponent<UIScrollView>();
			Wrap = transform.Find("Scroll View/Grid").GetComponent<UIWrapContent>();
			lbl_propName = transform.Find("info/lbl_name").GetComponent<UILabel>();
			lbl_propDesc = transform.Find("info/lbl_desc").GetComponent<UILabel>();
			lbl_perprice = transform.Find("buy/per_price/num").GetComponent<UILabel>();
			lbl_totalprice = transform.Find("buy/total_price/num").GetComponent<UILabel>();
			lbl_fulltip = transform.Find("buy/full_tip").GetComponent<UILabel>();
			icon_perprice = transform.Find("buy/per_price/icon").GetComponent<UISprite>();
			icon_totalprice = transform.Find("buy/total_price/icon").GetComponent<UISprite>();
			lbl_unlock = transform.Find("unlock/lbl_unlock_desc").GetComponent<UILabel>();
			input_buyNum = transform.Find("buy/input").GetComponent<UIInput>();
			buyObj = transform.Find("buy").gameObject;
			unlockObj= transform.Find("unlock").gameObject;
			Wrap.onInitializeItem = InitPropItemFunc;
		}

		public void onClickLastPageBtn(){
			LastPage();
		}
		public void onClickNextPageBtn(){
			NextPage();
		}
		public void onClickAddNumBtn(){
			ctrl.AddBuyNum();
		}
		public void onClickReduceNumBtn(){
			ctrl.ReduceBuyNum();
		}
		public void onClickBuyBtn(){
			ctrl.BuyPropItem();
		}
		public void onClickUnlockBtn(){
			ctrl.UnLockProp();
		}
		public void onClickCloseBtn(){
			ViewManager.BackView();
		}

		/// <summary>
		/// An empty field counts as 0. Any other text goes through int.Parse, which throws if the
		/// text is not an integer.
		/// </summary>
		public void onBuyNumChanged(){
			int buyNum = 0;
			string num_str = input_buyNum.value;
			if(!string.IsNullOrEmpty(num_str)){
				buyNum = int.Parse(num_str);
			}
			ctrl.setBuyNum(buyNum);
		}

		public override void Enter(){
			base.Enter();
			ctrl.ShowView();
		}

		public override void Exit(){
			base.Exit();
			ctrl.OutView();
		}

		public void Show(){
			SetActive(true);
		}

		public void Out(){
			SetActive(false);
		}

		/// <summary>
		/// Resets the list position, then refreshes item data 0.05 seconds later. Invoke finds
		/// RefreshScrollData by its name, so renaming that method breaks the refresh.
		/// </summary>
		public void InitView(){
			SV.ResetPosition();
			Invoke("RefreshScrollData", 0.05f);
		}
		public void RefreshScrollData(){
			Wrap.RefreshChildData();
		}

		public void SetPropName(string name){
			lbl_propName.text = name;
		}
		public void SetPropDesc(string desc){
			lbl_propDesc.text = desc;
		}
		/// <summary>
		/// Both price rows use the same currency sprite. When isFull is set, the totalPrice text
		/// appears in the full tip and the total-price row is hidden.
		/// </summary>
		public void SetPrice(string icon, string perPrice, string totalPrice, bool isFull = false){
			icon_perprice.spriteName = icon;
			icon_totalprice.spriteName = icon;
			lbl_perprice.text = perPrice;
			if(!isFull){
				lbl_totalprice.text = totalPrice;
				lbl_fulltip.gameObject.SetActive(false);
				lbl_totalprice.transform.parent.gameObject.SetActive(true);
			}else{
				lbl_fulltip.text = totalPrice;
				lbl_totalprice.transform.parent.gameObject.SetActive(false);
				lbl_fulltip.gameObject.SetActive(true);
			}
		}
		public void SetUnlockTip(string tips){
			lbl_unlock.text = tips;
		}
		/// <summary>
		/// Writes to the input only when its text differs from num, so an unchanged value is never
		/// written back to the field.
		/// </summary>
		public void SetBuyNum(int num){
			string _tips = num.ToString();
			if(!_tips.Equals(input_buyNum.value)){
				input_buyNum.value = num.ToString();
			}
		}
		public void ShowUnlockCotain(bool active){
			unlockObj.SetActive(active);
		}
		public void ShowBuyCotain(bool active){
			buyObj.SetActive(active);
		}
				
		/// <summary>
		/// Moves the content left by one Wrap.itemSize, for example from x -400 to -600 when
		/// itemSize is 200. The target is adjusted by reference through Wrap.RoundSpringLimit
		/// before the spring starts.
		/// </summary>
		public void NextPage(){
			Vector3 move = Vector3.zero;
			int halfItemSize = Wrap.itemSize;
			move.x = -halfItemSize;
			Vector3 targetPos = SV.transform.localPosition + move;
			Wrap.RoundSpringLimit(ref targetPos);
			SpringPanel.Begin(SV.gameObject,targetPos,strength);
		}
		/// <summary>
		/// Mirrors NextPage in the opposite direction, adding itemSize to x.
		/// </summary>
		public void LastPage(){
			Vector3 move = Vector3.zero;
			int halfItemSize = Wrap.itemSize;
			move.x = halfItemSize;
			Vector3 targetPos = SV.transform.localPosition + move;
			Wrap.RoundSpringLimit(ref targetPos);
			SpringPanel.Begin(SV.gameObject,targetPos,strength);
		}
		/// <summary>
		/// Sets the range of data indices the wrap may show, as supplied by the controller.
		/// </summary>
		public void setWrapLimit(int min, int max){
			Wrap.minIndex = min;
			Wrap.maxIndex = max;
		}

		/// <summary>
		/// Each time the wrap recycles a child, a PropItemMsg is attached if missing, and the
		/// controller fills it for realIndex, the data position.
		/// </summary>
		void InitPropItemFunc(GameObject item, int index, int realIndex){
			Debuger.LogError("realIndex = "+ realIndex);
			PropItemMsg itemMsg = item.GetComponent<PropItemMsg>();
			if(itemMsg == null){
				itemMsg = item.AddComponent<PropItemMsg>();
			}
			ctrl.setPropItemMsg(realIndex, itemMsg);
		}
	}
}
