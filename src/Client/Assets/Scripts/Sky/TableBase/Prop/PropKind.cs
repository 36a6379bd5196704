/*
 * Groups props for comparison: the two currencies take their coin ids, and the other kinds reuse
 * the server's prop_type constants, so values from both sources share one enum.
 */
using yangyang.Type;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.TableBase.Prop
{
    /// <summary>
    /// 道具种类：货币按道具id比（商品的price_type），其余按道具表的prop_type比
    /// </summary>
    public enum PropKind
    {
        GoldCoinKind = (int)CoinType.GOLD,                  // 金币 1001
        GrassKind = (int)CoinType.JEW,                      // 嫩草 1002（IView.AdsPopupTips里1002是嫩草不足）
        RoleFashionKind = Consts_Fields.PROP_TYPE_SKIN,     // 皮肤
        RoleHeadKind = Consts_Fields.PROP_TYPE_HEAD,        // 头像
        RolePiecesKind = Consts_Fields.PROP_TYPE_PIECE,     // 碎片
    }
}
