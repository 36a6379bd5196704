/*
 * Tracks the player's current sheep equipment in UsingEquipment and keeps it in step with the
 * server. A login or registration success fetches the equipment; a successful clothes change
 * fetches it again before notifying listeners; a push with result 200 does the same. Every fetch
 * goes through UsingClothesResp, which replaces UsingEquipment only on a valid reply.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex {
    /// <summary>
    /// 小羊服饰(皮肤)管理: 当前穿戴的服饰, 装扮/卸下
    /// </summary>
    public class FashionMgr : IMgr {
        public static readonly FashionMgr Instance = new FashionMgr();

        /// <summary>
        /// 每种小羊当前穿戴的服饰
        /// </summary>
        public SheepEquipment UsingEquipment { get; private set; }

        private FashionMgr() {
            // Starts with empty lists so lookups return false or an empty list before the first
            // reply arrives.
            UsingEquipment = new SheepEquipment();

            // One callback serves both login success and registration success.
            Action<NotifyProtocol> callback = (resp) => {
                GetUsingClothesReq();
            };
            LoginMgr.Instance.SuccessNotify += callback;
            LoginMgr.Instance.RegisterSuccessNotify += callback;

            MSG_CommndManager.getInstance().RegisterCommndType(MSG_CommndEnum.PUSH_BDC_CODE_CHANGE_CLOTHES, typeof(ChangeMyClothesBDC), ChangeMyClothesBDC);
        }

        /// <summary>
        /// 某种小羊穿戴的某类服饰
        /// </summary>
        /// <param name="sheepType">小羊类型</param>
        /// <param name="propType">道具类型 如 5 皮肤</param>
        /// <param name="sheepEquipment">穿戴信息</param>
        public static List<long> GetUsingFashion(SheepType sheepType, int propType, SheepEquipment sheepEquipment) {
            List<long> equipment;
            // Any value other than sheep_1 to sheep_4 falls to the fifth list.
            switch (sheepType) {
                case SheepType.sheep_1: equipment = sheepEquipment.sheepEquipment1; break;
                case SheepType.sheep_2: equipment = sheepEquipment.sheepEquipment2; break;
                case SheepType.sheep_3: equipment = sheepEquipment.sheepEquipment3; break;
                case SheepType.sheep_4: equipment = sheepEquipment.sheepEquipment4; break;
                default: equipment = sheepEquipment.sheepEquipment5; break;
            }
            // FindAll returns a new list. Example: if 101 and 205 are stored and only 101 has prop
            // type 5 in the prop table, propType 5 gives [101].
            return equipment.FindAll(c => (long)PropHelper.Instance.GetPropInfoWithPropId((int)c)[PropHelper.KEY_PROP_TYPE] == propType);
        }

        /// <summary>
        /// 服饰是否正在穿戴
        /// </summary>
        public bool CheckFashionIsUsing(int propId) {
            // The int propId widens to long for each Contains check.
            return UsingEquipment.sheepEquipment1.Contains(propId)
                || UsingEquipment.sheepEquipment2.Contains(propId)
                || UsingEquipment.sheepEquipment3.Contains(propId)
                || UsingEquipment.sheepEquipment4.Contains(propId)
                || UsingEquipment.sheepEquipment5.Contains(propId);
        }

        //请求当前穿戴
        public void GetUsingClothesReq() {
            NetWorkManager.GetInstance().SendMessage<GetMyUseingClothesReq>(null, (resp) => {
                UsingClothesResp(resp as NotifyProtocol);
                DispachNotify(MgrNotify.FashionMgr_getUsingClothes, resp);
                return true;
            }, false);
        }

        private void UsingClothesResp(NotifyProtocol notify) {
            // A failed result or a missing payload keeps the old UsingEquipment; callers still
            // dispatch their notify.
            if (notify.result == 200 && notify.getMyUseingClothesResp != null && notify.getMyUseingClothesResp.usingEquipment != null) {
                UsingEquipment = notify.getMyUseingClothesResp.usingEquipment;
            }
        }

        /// <summary>
        /// 装扮或卸下: 正在穿戴的卸下, 否则装扮
        /// </summary>
        public void UseOrUnUseClothes(int propId) {
            ChangeClothesReq req = new ChangeClothesReq();
            req.clothesId = propId;
            // Decided from UsingEquipment as last fetched: an id found in any list is sent as
            // unload, and any other id is sent as dress.
            req.clothesState = CheckFashionIsUsing(propId) ? Consts_Fields.CLOTHES_STATE_UNLOAD : Consts_Fields.CLOTHES_STATE_DRESS;
            NetWorkManager.GetInstance().SendMessage<ChangeClothesReq>(req, ChangeClothesResp, true);
        }

        private bool ChangeClothesResp(object notifyPro) {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            // On success the notify waits for the refetch, so listeners see the new
            // UsingEquipment, and it carries the change reply rather than the refetch reply. On
            // failure it fires at once.
            if (notify.result == 200) {
                //刷新穿戴后再通知
                NetWorkManager.GetInstance().SendMessage<GetMyUseingClothesReq>(null, (resp) => {
                    UsingClothesResp(resp as NotifyProtocol);
                    DispachNotify(MgrNotify.FashionMgr_changeCloth, notifyPro);
                    return true;
                }, true);
            } else {
                DispachNotify(MgrNotify.FashionMgr_changeCloth, notifyPro);
            }
            return true;
        }

        //换装推送
        private bool ChangeMyClothesBDC(NotifyProtocol notify) {
            // Pushes with any other result are ignored and dispatch nothing.
            if (notify.result == 200) {
                NetWorkManager.GetInstance().SendMessage<GetMyUseingClothesReq>(null, (resp) => {
                    UsingClothesResp(resp as NotifyProtocol);
                    DispachNotify(MgrNotify.FashionMgr_clothRefreshBDC, resp);
                    return true;
                }, false);
            }
            return true;
        }
    }
}
