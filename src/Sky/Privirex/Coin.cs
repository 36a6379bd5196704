/*
 * Represents a currency amount as a coin type plus a price, built either from plain integers or
 * from a protobuf Coin. Name and Icon look up the prop whose id equals the numeric coin type and
 * return an empty string when PropHelper has no such prop. The CompareCoin overloads all reduce to
 * one check that returns true only when both types match and the first amount is at most the
 * second. For example, (T, 100) against (T, 150) is true, but any pair with different types is
 * false.
 */
using yangyang.Type;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 金币类
    /// </summary>
    public class Coin
    {
        public CoinType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public string Name
        {
            get
            {
                if (PropHelper.Instance.GetProp((int)Type) != null)
                {
                    return PropHelper.Instance.GetProp((int)Type).name;
                }
                return string.Empty;
            }
        }

        public string Icon
        {
            get
            {
                if (PropHelper.Instance.GetProp((int)Type) != null)
                {
                    return SkyTools.getPropIcon(PropHelper.Instance.GetProp((int)Type).id);
                }
                return string.Empty;
            }
        }

        public int Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
            }
        }

        public Coin(int type, int price)
        {
            Type = (CoinType)type;
            Price = price;
        }

        public Coin(com.melretra.yangyang.protobuf.Coin coin)
        {
            Type = (CoinType)coin.type;
            Price = coin.price;
        }

        public static bool CompareCoin(Coin coin1, Coin coin2)
        {
            // Compares coin1 with coin2's type and price, so the result is true when coin1 costs
            // no more than coin2 in the same currency.
            return CompareCoin(coin1, coin2.Type, coin2.Price);
        }


        public static bool CompareCoin(Coin coin1, CoinType type, long num)
        {
            return CompareCoin(coin1.Type, coin1.Price, type, num);
        }

        /// <summary>
        /// Prices are widened to long, so an int price can be compared against larger balances.
        /// </summary>
        public static bool CompareCoin(CoinType type1, long num1, CoinType type2, long num2)
        {
            if (type1 == type2)
            {
                return num1 <= num2;
            }
            return false;
        }

        private CoinType _type;
        private int _price;
    }
}
