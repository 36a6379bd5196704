/*
 * Shows the user's diamond and gold counts in two labels. They are filled once at Start and again
 * each time EVENT_USERINFO_REFRESH is raised, until OnDestroy removes the listener. The two click
 * handlers open the in-app shop view and select its gold or diamond tab.
 */
using UnityEngine;
using UniEventDispatcher;

namespace Sky.Privirex
{
    public class buyButton : MonoBehaviour
    {
        public UILabel lbl_Dimon;
        public UILabel lbl_Gold;

        // Use this for initialization
        void Start ()
        {
            // refreshUser ignores its argument, so null is fine for the first fill.
            refreshUser (null);
            NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", refreshUser);
        }

        void OnDestroy ()
        {
            // The same method group is passed so it pairs with the listener added in Start.
            // Without it, the event would keep reaching a destroyed component.
            NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", refreshUser);
        }

        void refreshUser (Notification notific)
        {
            refreshDimon ();
            refreshGold();
        }

        public void refreshDimon()
        {
			// An unassigned or destroyed label, or missing user data, leaves the text unchanged.
			if(lbl_Dimon && NetworkGameData.Users!= null)
				lbl_Dimon.text = NetworkGameData.Users.diamond.ToString ();
        }


        public void refreshGold()
        {
			if(lbl_Gold && NetworkGameData.Users!= null)
				lbl_Gold.text = NetworkGameData.Users.gold.ToString ();
        }

        public void onClickGold()
        {
            // The view is opened before its tab is chosen. The two click handlers differ only in
            // the tab they select.
            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
            IapShopView.Instance.onClickTab_Gold();
        }

        public void onClickDIAMOND()
        {
            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
            IapShopView.Instance.onClickTab_Diamond();
        }

        // Update is called once per frame
        void Update ()
        {
	
        }

    }
}
