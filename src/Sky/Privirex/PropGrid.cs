/*
 * Lays out a reward list as prop icons with counts: setting Propawards grows the icon pool to the
 * list's length, hides the unused icons, fills each shown icon's id and "+count" label, then
 * repositions the UIGrid.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 奖励道具格子: 按奖励列表摆出道具图标和数量
    /// </summary>
    public class PropGrid : MonoBehaviour
    {
        //道具图标模板 (propInfoIcon, 第一个子节点是数量)
        public GameObject prop;

        private awards_Props propawards;
        private List<GameObject> props = new List<GameObject>();

        public awards_Props Propawards
        {
            get { return propawards; }
            set
            {
                propawards = value;
                // The pool only grows: with 3 icons and 5 rewards two are added, and a later
                // 2-reward list hides the extra three.
                for (int i = props.Count; i < propawards.array.Count; i++)
                {
                    props.Add(NGUITools.AddChild(gameObject, prop));
                }
                for (int i = 0; i < props.Count; i++)
                {
                    props[i].SetActive(i < propawards.array.Count);
                    if (i < propawards.array.Count)
                    {
                        props[i].GetComponent<propInfoIcon>().Id = propawards.array[i].propId;
                        props[i].transform.GetChild(0).GetComponent<UILabel>().text = "+" + propawards.array[i].count;
                    }
                }
                GetComponent<UIGrid>().Reposition();
            }
        }
    }
}
