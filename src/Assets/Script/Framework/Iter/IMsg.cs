/*
 * Base for item views that store an index and a data body and report clicks. setMsgToView records
 * both, and Refresh replays them through the virtual overload so a subclass override can redraw.
 * onClickBtn passes the item itself to Notify.
 */
using UnityEngine;
using System;
namespace Sky.Privirex
{
    public abstract class IMsg : MonoBehaviour
    {
        /// <summary>
        /// 事件分发节点
        /// </summary>
        public Action<IMsg> Notify;
        /// <summary>
        /// 使用索引
        /// </summary>
        public int index { get; private set; }
        /// <summary>
        /// 加载数据
        /// </summary>
        protected object body;
        protected IMsg() { }
        protected virtual void Awake()
        {

        }
        /// <summary>
        /// 根据索引和数据刷新节点界面
        /// </summary>
        public virtual void Refresh()
        {
            this.setMsgToView(this.index, this.body);
        }
        /// <summary>
        /// 设置加载数据、索引
        /// </summary>
        /// <param name="index"></param>
        /// <param name="body"></param>
        public virtual void setMsgToView(int index, object body)
        {
            this.index = index;
            this.body = body;
        }
        public void setMsgToView(int index, params object[] body)
        {
            // The cast selects the object overload, so the whole array becomes body.
            this.setMsgToView(index, (object)body);
        }
        public void onClickBtn()
        {
            if (this.Notify != null) this.Notify(this);
        }
    }
}
