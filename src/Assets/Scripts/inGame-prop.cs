/*
 * Drives an in-game prop bar in which each entry of props shows one hole from
 * PropManager.Instance.myInGamePropHole as an icon and a count. Start seeds every label with 99,
 * refreshes with 10, which runs the count-lowering pass and matches no slot while props has ten or
 * fewer entries, and subscribes to EVENT_GETPROP, whose slot index triggers an animated refresh of
 * that slot. Update repeats the lowering refresh every frame. propClick sends a use request for
 * the clicked slot and starts its cooldown effect. The hole list is re-read from PropManager on
 * every call, not kept between calls.
 */
using UnityEngine;
using System.Collections;
using QFramework;
using System.Collections.Generic;
using UniEventDispatcher;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class inGame_prop : MonoBehaviour
    {
        /// <summary>
        /// Each entry needs children "num" (UILabel), "Img" (UISprite) and "cd" (CdlayerCtrl), plus
        /// UISprite and UIPlayTween components, and its index is the hole index.
        /// </summary>
        public GameObject[] props;

        List<PropHole> propHoles;

        public inGame_prop()
        {
            propHoles = new List<PropHole>();
        }
        public static inGame_prop instance;
        /// <summary>
        /// Returns the cached instance, otherwise the first active one found in the scene, and logs
        /// an error and returns null if there is none.
        /// </summary>
        public static inGame_prop GetInstance()
        {
            if (!instance)
            {
                instance = FindObjectOfType(typeof(inGame_prop)) as inGame_prop;


                if (!instance)
                {
                    Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
                }
            }

            return instance;
        }
        void Start()
        {
            for (int i = 0; i < props.Length; i++)
            {
                // Starting at 99 lets the first lowering pass in refresh bring each label down to
                // the real count.
                props[i].transform.Find("num").gameObject.GetComponent<UILabel>().text = 99 + "";
            }
            refresh(10);
            NotificationCenter.GetInstance().AddEventListener("EVENT_GETPROP",
                        getProp);
        }
        void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener("EVENT_GETPROP",
                        getProp);
        }
        void getProp(Notification notify)
        {
            // The notification parameter must be a boxed int, or this cast throws.
            int id = (int)notify.param;
            refresh(id);
        }
        // Update is called once per frame
        void Update()
        {
            refresh(10);
        }
        public void propClick(string objName)
        {
            Debuger.Log("use prop ");
            // Only slot 0's cooldown is checked, so it gates clicks on every slot.
            if (this.props[0].transform.Find("cd").gameObject.GetComponent<CdlayerCtrl>().isCdOver())
            {
                // The last character of the name is the slot index, so "prop2" gives slot 2, and
                // only single-digit indices work.
                objName = objName.Substring(objName.Length - 1, 1);
                propHoles = PropManager.Instance.myInGamePropHole;
                // The request is sent even for an empty hole, but the effect below plays only when
                // the count is above zero.
                PropManager.Instance.sendUsePropReq(propHoles[int.Parse(objName)].propId, int.Parse(objName));
                for (int i = 0; i < props.Length; i++)
                {
                    if (i == int.Parse(objName) && propHoles[i].propnum > 0)
                    {
                        this.props[i].transform.Find("cd").gameObject.GetComponent<CdlayerCtrl>().ShowEffect(true);
                        break;
                    }
                }
            }
        }

        public void refresh(int id)
        {
            propHoles = PropManager.Instance.myInGamePropHole;
            for (int i = 0; i < props.Length; i++)
            {
                UILabel label = props[i].transform.Find("num").gameObject.GetComponent<UILabel>();
                UISprite sn = props[i].transform.Find("Img").gameObject.GetComponent<UISprite>();
                UISprite un = props[i].transform.GetComponent<UISprite>();
                if (propHoles.Count > i)
                {
                    if (propHoles[i].propnum > 0)
                    {
                        sn.spriteName = "prop_" + propHoles[i].propId;
                        if (i == id)
                        {
                            label.enabled = true;
                            // With a count of 1 the label is blanked, and the coroutine fills it
                            // in half a second later.
                            if (propHoles[i].propnum == 1)
                            {
                                label.text = string.Empty;
                                sn.enabled = true;
                            }
                            props[i].gameObject.GetComponent<UIPlayTween>().resetOnPlay = true;
                            props[i].gameObject.GetComponent<UIPlayTween>().Play(true);
                            // The delay lets the tween play before the new number appears.
                            StartCoroutine(change(label, propHoles[i].propnum.ToString()));
                        }
                        if (id == 10)
                        {
                            string str = label.text;
                            // This only lowers a label, so increases show only through the event
                            // path for that slot.
                            if (!string.IsNullOrEmpty(str) && int.Parse(str) > propHoles[i].propnum)
                            {
                                label.text = propHoles[i].propnum.ToString();
                            }
                        }
                    }
                    else
                    {
                        // Empty holes and slots beyond the hole list show the placeholder icon
                        // with the count hidden.
                        sn.spriteName = "equip_icon";
                        label.enabled = false;
                        sn.enabled = true;
                    }
                }
                else
                {
                    sn.spriteName = "equip_icon";
                    label.enabled = false;
                    sn.enabled = true;
                }
            }
        }
        /// <summary>
        /// Sets the label text after a half-second wait, run as a coroutine on this component.
        /// </summary>
        public IEnumerator change(UILabel lab, string s)
        {
            yield return new WaitForSeconds(0.5f);
            lab.text = s;
        }
    }
}
