// The game server stand-in (a plain stand-in, not the real server): the shops' state (orders, clothes, prop slots).
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    public sealed partial class Seed
    {
        private readonly List<CreateOrderResp> orders = new List<CreateOrderResp>();

        /// <summary>The orders made (CreateOrderReq), in turn. None is ever paid here: no payment result comes back.</summary>
        public List<CreateOrderResp> Orders { get { lock (gate) return new List<CreateOrderResp>(orders); } }

        /// <summary>An order for a mall item sold for money on the platform (price_type 1003): its pay point and fee (in
        /// cents, the mall price). Null when no such item is sold for money.</summary>
        public CreateOrderResp CreateOrder(PlayerInfo player, int mallId)
        {
            lock (gate)
            {
                var item = mall.Find(m => m.id == mallId && m.price_type == 1003);
                if (item == null) return null;
                var order = new CreateOrderResp
                {
                    notifyId = Guid.NewGuid().ToString("N"),
                    extInfo = player.userId + "_" + mallId,
                    spPayPoint = item.sky_pay_point,
                    skyPayPoint = item.sky_pay_point,
                    fee = item.price,
                    feeDesc = item.count + "嫩草",
                };
                orders.Add(order);
                return order;
            }
        }
    }
}
