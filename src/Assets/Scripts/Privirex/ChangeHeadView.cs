/*
 * Circular scrolling list of head items for choosing a head. Awake hooks up the wrap's item-init
 * callback and the centre callback. Each filled item gets its message set by ChangeHeadCtrl by
 * real index, and whichever item springs to the centre becomes the selection.
 */
using UnityEngine;

namespace Sky.Privirex
{
	public class ChangeHeadView : IView 
	{
		public static readonly string PrefabName = "ChangeHead";
		private static ChangeHeadView instance;
		public static ChangeHeadView Instance 
		{ 
			get 
			{
				if (instance == null)
				{
					instance = IView.InitInstance<ChangeHeadView>(PrefabName);
				}
				return instance;
			} 
		}

		private ChangeHeadCtrl ctrl { get { return ChangeHeadCtrl.Instance; } }

		private UIScrollView scroll;
		private UIWrapContent wrap;
		private ScrollEffectWhenSpring sews;

		protected override void Awake()
		{
			base.Awake();
			scroll = transform.GetComponentInChildren<UIScrollView>();
			wrap = transform.GetComponentInChildren<UIWrapContent>();
			sews = wrap.GetComponent<ScrollEffectWhenSpring>();
			// Circular wrapping lets the list scroll past the last head back to the first.
			wrap.wrapInCircle = true;
			wrap.onInitializeItem = InitHeadItemFunc;
			sews.onCenterItem = onCenterItem;
		}

		public override void Enter()
		{
			base.Enter();
			ctrl.ShowView();
		}

		public override void Exit()
		{
			base.Exit();
			ctrl.OutView();
		}

		public override void Show()
		{
			base.Show();
		}

		public override void Out()
		{
			base.Out();
		}

		public void InitView()
		{
			ResetScrollPostion();
			// Refreshing the wrap 0.04 s later means the item callbacks run in a later frame.
			Invoke("RefreshWrapData", 0.04f);
		}

		#region click
		public void onClickChanged()
		{
			ctrl.ChangeHead();
		}
		#endregion

		public void onCenterItem(GameObject obj, int index, int realIndex)
		{
			IMsg msg = obj.GetComponentInChildren<PropItemMsg>();
			ctrl.SelectHeadItem(msg);
		}

		private int targetIndex;
		/// <summary>
		/// Keeps the index in a field because the deferred parameterless call cannot take
		/// arguments.
		/// </summary>
		public void CenterOn(int index)
		{
			targetIndex = index;
			Invoke("CenterOn", 0.01f);
		}

		public void CenterOn()
		{
			Vector3 pos = wrap.getRealShouldPos(targetIndex);
			// Shifts by half the view minus half an item so the item lands centred, then negates
			// to get the panel offset. For example, x=400 in a 600-wide view with 100-wide items
			// gives 400-(300-50)=150, so the spring target is -150.
			pos.x -= scroll.panel.GetViewSize().x / 2f - wrap.itemSize/2f;
			pos.x *= -1;
			SpringPanel.Begin(scroll.gameObject, pos, 10f);
		}

		public void ResetScrollPostion()
		{
			
		}

		public void RefreshWrapData()
		{
			wrap.RefreshChildData();
		}

		public void setWrapLimit(int min, int max)
		{
			wrap.minIndex = min;
			wrap.maxIndex = max;
		}

		private void InitHeadItemFunc(GameObject obj, int index, int realIndex)
		{
			// Each wrap item must have a "head" child. A PropItemMsg is added the first time and
			// reused when the item is recycled.
			Transform trans = obj.transform.Find("head");
			IMsg msg = trans.GetComponent<IMsg>();
			if (msg == null)
			{
				msg = trans.gameObject.AddComponent<PropItemMsg>();
			}
			ctrl.SetHeadItemMsg(realIndex, msg);
		}
	}
}
