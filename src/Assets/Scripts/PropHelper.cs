/*
 * Looks up prop definitions in the tbl_prop_info JSON table, whose RECORDS array is loaded into
 * PropInfoList as raw dictionaries. GetPropInfoWithPropId finds raw records by id and keeps hits
 * in PropInfoDic. ConvertJsonToPropInfo builds typed PropInfo objects, either all at once into the
 * Props cache used by GetProp or filtered by type on each GetPropsByType call. The prop_attr value
 * is a JSON string that is parsed only when needed. GetPropAttr parses it into PropAttr, and
 * GetPropUpgrade parses it into a generic dictionary. Numbers in records are read as boxed long
 * and narrowed to int, so any other numeric type throws InvalidCastException.
 */
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
	public class PropHelper
	{
        #region 字段说明

	    /// <summary>
	    /// Lookups in this class use KEY_PROP_ID, not this key.
	    /// </summary>
	    public const string KEY_ID = "propId";       // 道具编号
        public const string KEY_PROP_ID = "prop_id";       // 道具编号
        public const string KEY_ICON_ID = "icon_id";       // 图片编号
        public const string KEY_IMG_ID = "img_id";       // 大图编号
        public const string KEY_PROP_TYPE = "prop_type";       // 道具类型
        public const string KEY_PROP_NAME = "prop_name";       // 道具标题与名称
        public const string KEY_PROP_ATTR = "prop_attr";       // 道具属性

        /// <summary>
        /// Keys inside the prop_attr JSON string. They match the field names of PropAttr.
        /// </summary>
        public const string KEY_PROP_ATTR_EXPIRESEC = "expireSec";       // 失效时间（秒）
        public const string KEY_PROP_ATTR_USETIMES = "useTimes";       // 使用次数
        public const string KEY_PROP_ATTR_UPGRADE_TO = "upgrade_to";       // 目标道具
        public const string KEY_PROP_ATTR_SHEEPTYPE = "sheepType";       // 转换类型

        public const string KEY_PROP_DESC	       = "prop_desc";       // 道具描述
	    public const string KEY_UNIT_PRICE       = "unit_price";       // 单价
        public const string KEY_UNIT_PRICE_TYPE       = "unit_price_type";       // 单价类型
        public const string KEY_UNLOCK_PRICE = "unlock_price";       // 解锁价格
        public const string KEY_UNLOCK_PRICE_TYPE = "unlock_price_type";       // 解锁价格类型

        public const string CLIENT_EXT = "client_ext";       // 客户端扩展信息

        #endregion 字段说明

        public static readonly PropHelper Instance=new PropHelper();

        private PropHelper()
        {
            // Field initializers run before the constructor body, so propJson already holds the
            // table name here.
            PropInfoList = (List<object>)GameUtil.getJson(propJson)["RECORDS"];
        }

        string propJson = "tbl_prop_info.Json";

        List<object> PropInfoList;
        Dictionary<int, object> PropInfoDic;
        List<PropInfo> Props;


        public void InitAllProps()
        {
            ConvertJsonToPropInfo(propJson, out Props);
        }

        /// <summary>
        /// Builds a new list on every call. The name argument is used only when PropInfoList is
        /// still null. When type is given, only records whose prop_type equals it are converted. A
        /// null or empty table yields an empty list, never null.
        /// </summary>
        public void ConvertJsonToPropInfo(string name, out List<PropInfo> props, int? type = null)
        {
            props = new List<PropInfo>();

            if (PropInfoList == null)
            {
                PropInfoList = (List<object>)GameUtil.getJson(name)["RECORDS"];
            }

            if (PropInfoList == null || PropInfoList.Count == 0)
            {
                return;
            }
            for (int i = 0, count = PropInfoList.Count; i < count; i++)
            {
                Dictionary<string, object> propInfo = PropInfoList[i] as Dictionary<string, object>;

                if (type.HasValue && (int)(long)propInfo[KEY_PROP_TYPE] != type.Value)
                {
                    continue;
                }

                PropInfo info;

                CovertPropObjToPropInfo(propInfo, out info);

                props.Add(info);
            }
        }

        /// <summary>
        /// Copies the id, name, attribute string and description, and builds the unit and unlock
        /// prices as Coin values. The price keys must exist, because the indexer throws on a
        /// missing key, while a present null value becomes 0. A null propObj gives a null result.
        /// </summary>
        public void CovertPropObjToPropInfo(object propObj, out PropInfo propInfo)
        {
            if (propObj == null)
            {
                propInfo = null;
                return;
            }

            Dictionary<string, object> propData = propObj as Dictionary<string, object>;

            propInfo = new PropInfo();
            propInfo.id =(int) (long)propData[KEY_PROP_ID];
            propInfo.name = (string) propData[KEY_PROP_NAME];
            propInfo.attribute = (string)propData[KEY_PROP_ATTR];
            propInfo.instruction = (string)propData[KEY_PROP_DESC];
            propInfo.price = new com.melretra.yangyang.protobuf.Coin()
            {
                type = (int)(long)(propData[KEY_UNIT_PRICE_TYPE] ?? 0L),
                price = (int)(long)(propData[KEY_UNIT_PRICE] ?? 0L)
            };
            propInfo.unLockPrice = new com.melretra.yangyang.protobuf.Coin()
            {
                type = (int)(long)(propData[KEY_UNLOCK_PRICE_TYPE] ?? 0L),
                price = (int)(long)(propData[KEY_UNLOCK_PRICE] ?? 0L)
            };
        }

        public List<object> GetPropinfoList()
        {
            return PropInfoList;
        }

        /// <summary>
        /// 获取到道具属性，如未找到会直接新生成一个默认属性值的实例返回
        /// </summary>
        public PropAttr GetPropAttr(int propId)
        {
            // Falls back to a new PropAttr with every field at -1 when the id is unknown,
            // prop_attr is null or parsing yields null.
            Dictionary<string, object> propInfo = GetPropInfoWithPropId(propId);

            PropAttr result = null;
            if (propInfo != null && propInfo[KEY_PROP_ATTR] != null)
            {
                result = JsonUtility.FromJson<PropAttr>(propInfo[KEY_PROP_ATTR] as string);
            }
            
            if (result == null)
            {
                result = new PropAttr();
            }

            return result;
        }

        public int GetPropUpgrade(int propId)
        {
            Dictionary<string, object> propInfo = GetPropInfoWithPropId(propId);
            if (propInfo != null && propInfo[KEY_PROP_ATTR] != null)
            {
                // Returns -1 when prop_attr does not parse to an object or lacks upgrade_to.
                // Otherwise it returns that value narrowed from long.
                Dictionary<string, object> propAttr = GameUtil.getJsonByString(propInfo[KEY_PROP_ATTR] as string) as Dictionary<string, object>;
                if (propAttr == null)
                {
                    return -1;
                }
                return propAttr.ContainsKey(KEY_PROP_ATTR_UPGRADE_TO) ? (int)(long)propAttr[KEY_PROP_ATTR_UPGRADE_TO] : -1;
            }
            return -1;
        }

        /// <summary>
        /// 获取指定序列号的道具信息
        /// </summary>
        public Dictionary<string, object> GetPropInfoWithPropId(int propId)
        {
            Dictionary<string,object> propInfoObj = null;

            // Only found records are cached, so a missing id repeats the linear search of
            // PropInfoList on every call.
            if (PropInfoDic == null)
            {
                PropInfoDic = new Dictionary<int, object>();
            }

            if (!PropInfoDic.ContainsKey(propId))
            {
                var tmpInfo = PropInfoList.Find(c => (int) (long) (c as Dictionary<string,object>)[KEY_PROP_ID] == propId);
                if (tmpInfo!= null)
                {
                    PropInfoDic.Add(propId, tmpInfo);
                }
            }

            if (PropInfoDic.ContainsKey(propId))
            {
                propInfoObj = PropInfoDic[propId] as Dictionary<string, object>;
            }
            return propInfoObj;
        }

        public PropInfo GetProp(int propId)
        {
            // Props is filled by InitAllProps on first use and reused afterwards. Returns null
            // when no prop has the id.
            if (Props != null)
            {
                return Props.Find(c => c.id == propId);
            }

            InitAllProps();
            return Props.Find(c => c.id == propId);
        }

        public List<PropInfo> GetPropsByType(int type)
        {
            List<PropInfo> list = null;
            // Not cached: every call converts the matching records again.
            ConvertJsonToPropInfo(propJson, out list, type);
            return list;
        }
    }
}
