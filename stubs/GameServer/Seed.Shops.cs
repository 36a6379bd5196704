// The game server stand-in (a plain stand-in, not the real server): the shops' state (orders, clothes, prop slots).
using System;
using System.Collections.Generic;
using System.Text.Json;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    public sealed partial class Seed
    {
        private readonly List<CreateOrderResp> orders = new List<CreateOrderResp>();
        private readonly List<MallItem> skills = new List<MallItem>();
        private readonly Dictionary<int, int> clothes = new Dictionary<int, int>();

        /// <summary>Reads the seed's "skills": what unlocking each battle prop costs (prop_id, price_type, price).</summary>
        void LoadShops(JsonElement root)
        {
            if (root.TryGetProperty("skills", out var list))
                foreach (var k in list.EnumerateArray())
                    skills.Add(k.Deserialize<MallItem>(Json));
            if (root.TryGetProperty("clothes", out var wear))
                foreach (var c in wear.EnumerateObject())
                    clothes[int.Parse(c.Name)] = c.Value.GetInt32();
        }

        /// <summary>Unlocks battle props: their unlock price (the seed's skills) is taken from the player's gold (1001) or
        /// grass (1002), and they join the kept unlocked props. Returns 200, 11014/11015 not enough gold/grass, or 500
        /// (no such prop, or unlocked already).</summary>
        public int Unlock(PlayerInfo player, List<int> propIds)
        {
            lock (gate)
            {
                var unlocked = ((PropBagResp)Reply(typeof(PropBagResp))).skillid;
                long gold = 0, grass = 0;
                foreach (var id in propIds)
                {
                    var skill = skills.Find(k => k.prop_id == id);
                    if (skill == null || unlocked.Contains(id)) return com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                    if (skill.price_type == 1001) gold += skill.price; else grass += skill.price;
                }
                if (gold > player.gold) return 11014;
                if (grass > player.diamond) return 11015;
                player.gold -= gold;
                player.diamond -= grass;
                Change<PropBagResp, bool>(m => { m.skillid.AddRange(propIds); return true; });
                return com.melretra.server.yangyang.client.ProtocolConsts_Fields.SUCCESS;
            }
        }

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

        /// <summary>Puts clothes on (state 1) or takes them off (2) in the kept GetMyUseingClothesResp: the seed's "clothes"
        /// says which sheep (1..5) wears each; putting on needs them in the player's bag and replaces what that sheep wore.
        /// Returns 200 or 500 (not clothes, not in the bag, or not worn).</summary>
        public int ChangeClothes(long userId, int clothesId, int state)
        {
            lock (gate)
            {
                if (!clothes.TryGetValue(clothesId, out int sheep) || (state == 1 && !Owns(userId, clothesId)))
                    return com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                return Change<GetMyUseingClothesResp, int>(m =>
                {
                    m.usingEquipment ??= new SheepEquipment();
                    var worn = sheep == 1 ? m.usingEquipment.sheepEquipment1 : sheep == 2 ? m.usingEquipment.sheepEquipment2
                        : sheep == 3 ? m.usingEquipment.sheepEquipment3 : sheep == 4 ? m.usingEquipment.sheepEquipment4 : m.usingEquipment.sheepEquipment5;
                    if (state == 2 && !worn.Remove(clothesId)) return com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                    if (state == 1) { worn.Clear(); worn.Add(clothesId); }
                    return com.melretra.server.yangyang.client.ProtocolConsts_Fields.SUCCESS;
                });
            }
        }
    }
}
