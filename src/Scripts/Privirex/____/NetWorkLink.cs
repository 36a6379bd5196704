using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class NetWorkLink
    {
        public static int getReqProtocol(string key)
        {
            return dic[key];
        }

        public static Dictionary<string, int> dic = new Dictionary<string, int>();
    }
}
