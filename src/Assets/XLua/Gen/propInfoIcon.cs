/*
 * Implements a prop icon button that shows an info page while it is pressed and removes the page
 * on release. Awake replaces the button's click handling with a UIEventTrigger whose press and
 * release callbacks do this. Setting Id also changes the button's sprite. For id 8200, the "X" and
 * "Y" in the page's description are filled from a config entry keyed by id and ChestLevel.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class propInfoIcon : MonoBehaviour
    {
        [SerializeField]
        private int id;
        [SerializeField]
        private int chestLevel;

        public int ChestLevel
        {
            get { return chestLevel; }
            set { chestLevel = value; }
        }

        public int Id
        {
            get { return id; }
            set
            {
                id = value;
                // Only the setter updates the sprite; a value serialized straight into the field
                // leaves the sprite unchanged.
                GetComponent<UIButton>().normalSprite = SkyTools.getPropIcon(id);
            }
        }

        public void onClickIcon()
        {
            Debuger.Log("onClickIcon " + id);
            if (id == 8200)
            {
                // With id 8200 and ChestLevel 3 the key is "treasure_rewards_level_view_8200_3".
                string config = SysConfigHelper.Instance.getValue("treasure_rewards_level_view_" + id + "_" + ChestLevel);
                List<object> propsList = GameUtil.getJsonByString(config) as List<object>;
                Debuger.Log("num_props_list count " + propsList.Count);
                // The config is expected to be a JSON list of lists, and only the first two values
                // of the first inner list are used.
                List<object> firstEntry = propsList[0] as List<object>;
                PropInfoPage page = PropInfoPage.Create(Input.mousePosition);
                if (page == null)
                    return;
                page.Id = id;
                string desc = page.desc.text;
                // Id is assigned before the text is read, so the placeholders are replaced in the
                // text present after that assignment; "Get X to Y" with [2,5] becomes "Get 2 to
                // 5".
                page.desc.text = desc.Replace("X", firstEntry[0].ToString()).Replace("Y", firstEntry[1].ToString());
            }
            else
            {
                PropInfoPage page = PropInfoPage.Create(Input.mousePosition);
                if (page == null)
                    return;
                page.Id = id;
            }
        }

        public void onReleaseIcon()
        {
            PropInfoPage.Remove();
        }

        private void Awake()
        {
            // Clearing onClick leaves the press and release callbacks added below as the only
            // handlers.
            GetComponent<UIButton>().onClick.Clear();
            UIEventTrigger trigger = gameObject.AddComponent<UIEventTrigger>();
            trigger.onPress.Add(new EventDelegate(new EventDelegate.Callback(onClickIcon)));
            trigger.onRelease.Add(new EventDelegate(new EventDelegate.Callback(onReleaseIcon)));
        }

        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
