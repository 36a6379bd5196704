// The game server stand-in (a plain stand-in, not the real server): the requests of the shops, the bag and the clothes.
using com.melretra.server.yangyang.client;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Shops(Session s, object payload, ref NotifyProtocol n)
        {
            switch (payload)
            {
                case CreateOrderReq o when s.Player != null:
                    // an order for the platform to collect; nothing is granted until a payment result, which never comes
                    n.createOrderResp = seed.CreateOrder(s.Player, o.mallId);
                    if (n.createOrderResp == null) { n.result = ProtocolConsts_Fields.FAIL; n.msg = "没有这个商品"; }
                    return true;
                case ChangeClothesReq c when s.Player != null:
                    n.result = seed.ChangeClothes(s.Player.userId, c.clothesId, c.clothesState);
                    if (n.result != ProtocolConsts_Fields.SUCCESS) { n.msg = c.clothesState == 1 ? "没有这件服饰" : "没有穿着这件服饰"; return true; }
                    n.changeClothesResp = new ChangeClothesResp { clothesState = c.clothesState };
                    return true;
                case UnLockSkillReq u when s.Player != null:
                    n.result = seed.Unlock(s.Player, u.id);
                    if (n.result != ProtocolConsts_Fields.SUCCESS)
                    {
                        n.msg = n.result == 11014 ? "金币不足" : n.result == 11015 ? "嫩草不足" : "不能解锁";
                        return true;
                    }
                    PushPlayer(s.Player);
                    n.unLockSkillResp = new UnLockSkillResp();
                    n.unLockSkillResp.id.AddRange(u.id);
                    return true;
            }
            return false;
        }

        /// <summary>ChangeUserPropBDC (413, bdcType 1: a change outside a match) after the kept bag changed: the game asks for
        /// its bag again (sent ahead of the reply to the request that changed it).</summary>
        void PushBag(PlayerInfo player)
        {
            Push(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_PROP_CHANGE_BDC, result = ProtocolConsts_Fields.SUCCESS, changeUserPropBDC = new ChangeUserPropBDC { bdcType = 1 } }, player.userId);
        }
    }
}
