/*
 * Rebuilds Renews from a parsed JSON dictionary: an isNew flag plus a renews map whose entries
 * carry propId and time.
 */
namespace Sky.Privirex
{
    using System.Collections.Generic;

    public partial class ShopMgr
    {
        public partial class Renews
        {
            /// <summary>
            /// 从本地保存的续费数据（ToString()写出的json）还原
            /// </summary>
            public Renews(object json)
            {
                Dictionary<string, object> JsonObj = json as Dictionary<string, object>;
                isNew = (bool)JsonObj["isNew"];
                renews = new Dictionary<string, RenewItem>();
                foreach (KeyValuePair<string, object> pair in (Dictionary<string, object>)JsonObj["renews"])
                {
                    Dictionary<string, object> item = pair.Value as Dictionary<string, object>;
                    // Numbers must arrive boxed as long, so each is unboxed as long first and
                    // propId is then narrowed to int; any other boxed type makes the cast throw.
                    renews.Add(pair.Key, new RenewItem((int)(long)item["propId"], (long)item["time"]));
                }
            }
        }
    }
}
