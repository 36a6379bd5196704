/*
 * Keeps a history of opened UI views as a static stack of ViewInfo records plus the current
 * record, and drives navigation between scenes and views. JumpTo pushes the current record, then
 * either opens the new view in place or loads another scene and opens the view in the load
 * callback. BackView pops records and either restores an earlier instance or rebuilds the view.
 * EnterView exits the full-screen view being replaced, builds the new instance and enters it. All
 * navigation state is static and created in Awake, so the component must wake before any static
 * call. Server error notifications are also shown from here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class ViewManager : MonoBehaviour
    {

        private static ViewManager instance;
        public static ViewManager Instance
        {
            get
            {
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// History of views left behind, newest on top; PushView stores only records that have both
        /// a scene and a view name, so scene-only records never enter it.
        /// </summary>
        static Stack<ViewInfo> ViewStack;
        /// <summary>
        /// Record of what is showing now; its scene is compared with the target scene to choose
        /// between an in-place view change and a scene load.
        /// </summary>
        static ViewInfo curView;
        /// <summary>
        /// Invoked by EnterScene before every scene load, including forced loads and loads started
        /// from BackView.
        /// </summary>
        public static Action sceneLoadCallBack;//场景切换事件
        /// <summary>
        /// Handles server error notifications whose param is a NotifyProtocol: with no gameManager
        /// instance it opens a popup under IView.Root, otherwise it floats a label built from
        /// result and msg under the LevelUI object.
        /// </summary>
        void ShowError(Notification notific)
        {
            NotifyProtocol tempProto = notific.param as NotifyProtocol;
            // 播放错误消息
            if (gameManager.GetInstance() == null)
            {
                //如果是在登陆界面
                PopupTip.Show(IView.Root, "错误：" + tempProto.result, tempProto.msg, "确定");

            }
            else
                FlyLblCtrl.Show("错误：" + tempProto.result + tempProto.msg, 0f, 1f, 50,
                new UnityEngine.Vector3(0, 0, 0), new UnityEngine.Vector3(2, 2, 2),
                GameObject.Find("LevelUI"));
        }

        void Awake()
        {
            Instance = this;
            // Starting with no scene means the first JumpTo always takes the scene-load branch,
            // and PushView drops this empty record.
            curView = new ViewInfo(null, null, null, ViewType.normal);
            ViewStack = new Stack<ViewInfo>();
            NotificationCenter.GetInstance().AddEventListener(EVENT_NetWork.ServerMSGError.ToString(), ShowError);
        }

        #region 页面导航
        /// <summary>
        /// Loads a scene without opening a view: EnterView ignores the null name, so curView ends
        /// as the scene-only record set in the load callback.
        /// </summary>
        public static void JumpToScene(string scene, bool force = false)
        {
            JumpTo(scene, null, ViewType.normal, force);
        }

        /// <summary>
        /// Targets the current scene, so once a scene is loaded this takes the in-place branch; the
        /// default type opens the view as an overlay.
        /// </summary>
        public static void JumpTo(string viewName, ViewType type = ViewType.levitate)
        {
            JumpTo(curView.scene, viewName, type);
        }

        /// <summary>
        /// 页面跳转
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="viewName">如果为空则加载全场景对象</param>
        public static void JumpTo(string scene, string viewName, ViewType type, bool force = false)
        {

            // The record is pushed before branching, so even reopening the same view adds a
            // history entry.
            PushView(curView);
            // force reloads the scene even when it equals the current one.
            if (force)
            {
                EnterScene(scene, () =>
            {
                // Resetting to a scene-only record first means EnterView finds no current name and
                // skips the exit step, since the old views belonged to the old scene.
                curView = new ViewInfo(scene, null, null, ViewType.normal);
                EnterView(viewName, type);
            });
            }
            else if (!string.IsNullOrEmpty(curView.scene) && scene.Equals(curView.scene))
            {
                /////同级别跳转
                //如果进入到相同场景
                //就算跳转到相同ui,也需要刷新
                EnterView(viewName, type);
            }
            else
            {
                ////跳转到不同场景
                //进入其他场景
                EnterScene(scene, () =>
            {
                curView = new ViewInfo(scene, null, null, ViewType.normal);
                EnterView(viewName, type);
            });
            }
        }

        /// <summary>
        /// Does nothing when the name is empty or no instance can be built, leaving curView
        /// unchanged. A type without the levitate flag counts as full screen: the current view is
        /// exited, being instantiated from its name first if only the name is stored, and so is the
        /// matching non-levitate record from the stack if its instance differs. Overlays leave the
        /// view beneath them running.
        /// </summary>
        static void EnterView(string viewName, ViewType type)
        {
            if (!string.IsNullOrEmpty(viewName))
            {
                IView target = IView.InitInstance<IView>(viewName);
                if (target != null)
                {
                    //如果是全屏打开
                    if ((type & ViewType.levitate) <= 0 && !string.IsNullOrEmpty(curView.name))
                    {
                        if (curView.view == null)
                        {
                            curView.view = IView.InitInstance<IView>(curView.name);
                        }
                        //执行这句话导致,ViewType类型的view直接跳转到普通view,不会加载初始同级view
                        curView.view.Exit();
                        //将当前文件卸载,//调用上个view的exit方法
                        //给当前未隐藏的view关掉
                        var v = FindNotLevitateView();
                        // FindNotLevitateView returns a default record with a null view when
                        // nothing matches, which this check also covers.
                        if (v.view != null && v.view != curView.view)
                        { //组合键跳转直接进坦克界面
                            v.view.Exit();
                        }
                    }

                    //替换val的各个变量值,覆盖当前变量
                    curView = new ViewInfo(curView.scene, viewName, target, type); //这句话会执行结构体的构造函数方法,返回结构体值的{系统类型scene(好像没用),ui名字name,ui实例viw,ui类型type}给curview以便UI的复用等操作
                    //curView在之前已经push进curview
                    target.SetViewType(type);
                    target.Enter(); //写到这个跳转页面的UI的enter方法里的功能都会触发

                    return;
                }
            }
        }

        /// <summary>
        /// 跳转到不同的场景
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="callBack"></param>
        public static void EnterScene(string scene, Action callBack)
        {
            if (sceneLoadCallBack != null)
                sceneLoadCallBack();

            GameUtil.cleanViewRetainCount();
            SceneLoadManager.Instance.LoadSceneAsync(scene, callBack);
        }

        /// <summary>
        /// 判断栈中是否存在scene
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public static bool FindView(string viewName)
        {
            // Scans the whole stack and matches on name only, whatever the scene.
            if (string.IsNullOrEmpty(viewName))
                return false;
            var arr = ViewStack.Where(c => c.name == viewName).ToArray();
            if (arr.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 返回主城+上一页面
        /// </summary>
        /// <param name="callBack"></param>
        public static void BackView(System.Action callBack = null)
        {
            // With an empty history nothing happens and the callback is not invoked.
            if (ViewStack.Count > 0)
            {
                var topView = PopView();
                // Overlay case: the view under an overlay was never exited, so a popped record
                // that still holds an instance is restored as current. If curView has no instance,
                // the popped record is just discarded.
                if ((curView.viewType & ViewType.levitate) > 0)
                { //组合键情况
                    //不执行这段代码的情况:包括大厅>>>mode>>>npc详情界面
                    if (curView.view != null)
                    {
                        curView.view.Exit(); //关组合键模块大厅页面
                        if (topView.view != null)
                        { 
                            curView = topView;
                            // Only the main menu gets Enter again and the callback; any other
                            // restored view becomes current without either.
                            if (curView.name == Sky.Privirex.MainMenuView.PrefabName)
                            {
                                //返回界面为大厅,执行enter方法
                                curView.view.Enter();
                                if (callBack != null)
                                    callBack();
                            }
                        }
                        else
                        {
                            // The popped record holds only a name, so a fresh instance is built
                            // and entered.
                            EnterView(topView.name, topView.viewType);
                            if (callBack != null)
                                callBack();
                        }

                    }
                }
                else
                {
                    // Records flagged reset are skipped, but the loop stops once the stack is
                    // empty, so the last one popped is used even if it carries reset. Example: A
                    // (normal) under B (reset) pops B, then A, and returns to A.
                    while ((topView.viewType & ViewType.reset) > 0 && ViewStack.Count > 0)//排除todesk类的界面,todesk类界面可以随意显示
                    {
                        topView = PopView();
                    }

                    // Popped records always have a non-empty scene because PushView filters them,
                    // so this comparison does not fail on the popped side.
                    if (!topView.scene.Equals(curView.scene))
                    {
                        //如果返回到另外一个场景
                        EnterScene(topView.scene, () =>
                        {
                            curView = new ViewInfo(topView.scene, null, null, ViewType.normal);
                            EnterView(topView.name, topView.viewType);
                            if (callBack != null)
                                callBack();
                        });

                    }
                    else
                    {

                        if (curView.view != null)
                        {
                            curView.view.Exit();
                        }
                        // Clearing the current name before EnterView stops it from exiting the
                        // view again, since it was exited just above.
                        curView = new ViewInfo(topView.scene, null, null, ViewType.normal);

                        EnterView(topView.name, topView.viewType);

                        if (callBack != null)
                            callBack();
                    }

                }
            }
        }

        public static ViewInfo PopView()
        {
            return ViewStack.Pop();
        }

        public static ViewInfo FindNotLevitateView()
        {
            // Stack enumeration runs from top to bottom, so LastOrDefault yields the oldest
            // matching record, not the most recent.
            return ViewStack.LastOrDefault(c => (c.viewType & ViewType.levitate) <= 0);
        }

        public static void PushView(ViewInfo kv)
        {
            if (!string.IsNullOrEmpty(kv.scene) && !string.IsNullOrEmpty(kv.name))
                ViewStack.Push(kv);
        }

        public static int GetViewDepth()
        {
            return ViewStack.Count;
        }

        public static ViewInfo GetCurView()
        {
            return curView;
        }

        public static void ClearViewStack()
        {
            ViewStack.Clear();
        }

        static void LogStackInfo()
        {
        }
        /// <summary>
        /// Value type: popping or assigning copies the record, while writes such as curView.view in
        /// EnterView change the static field itself.
        /// </summary>
        public struct ViewInfo
        {
            public string scene;//名字
            public string name;//ui预设的名字
            public IView view;//view
            public ViewType viewType;//类型

            public ViewInfo(string scene, string name, IView view, ViewType viewtype)
            {
                this.scene = scene;
                this.name = name;
                this.view = view;
                this.viewType = viewtype;
            }

            public override string ToString()
            {
                string str = "Scene:【" + scene + "】 Name:【" + (name == null ? "null" : name) + "】 " + "viewType:";
                string temp = string.Empty;
                foreach (ViewType type in Enum.GetValues(typeof(ViewType)))
                {
                    // For a single-bit member the AND equals the member only when that bit is set;
                    // a member with value zero would be listed for every record.
                    if ((viewType & type) >= type)
                        temp += type.ToString() + "|";
                }
                str += "【" + temp + "】";

                return str;
            }

        }
        #endregion
    }
}
