/*
 * Serializable shop data: a tab-like container maps int keys to groups of item entries. Each item
 * is built from a parsed key-value dictionary and looks up its prop attributes when it is created.
 */
using System.Collections.Generic;

namespace Sky.Privirex
{
	[System.Serializable]
	public class shopItemType
	{
		/// <summary>
		/// The int keys are set by the code that fills this map, and clean empties it.
		/// </summary>
		public Dictionary<int, shopItemUnion> fashion = new Dictionary<int, shopItemUnion>();
		
		[UnityEngine.SerializeField]
		private int curFashion;
		public int CurFashion
		{
			get { return curFashion; }
			set { curFashion = value; }
		}

		public void clean()
		{
			fashion.Clear();
		}
	}

	[System.Serializable]
	public class shopItemUnion
	{	
		public List<shopItemInfo> union = new List<shopItemInfo>();
	}

	[System.Serializable]
	public class shopItemInfo
	{
		public int id;
		public int tab_id;
		public int propId;
		public int count;
		public int price_type;
		public int price;
		public string img_id;
		public string tag;
		public string sky_pay_point;
		public string product_name;
		public string product_desc;
		public PropAttr attr;
		/// <summary>
		/// Every listed key must be present, or the indexer throws.
		/// </summary>
		public shopItemInfo (Dictionary<string, object> temp)
		{
			// Numeric fields must arrive as boxed long values, and a boxed int would throw. Values
			// beyond int range wrap, so 4294967297 becomes 1.
			id = (int)(long)temp["id"];
			tab_id = (int)(long)temp["tab_id"];
			propId = (int)(long)temp["prop_id"];
			count = (int)(long)temp["count"];
			price_type = (int)(long)temp["price_type"];
			price = (int)(long)temp["price"];
			// Null passes through unchanged, but a non-string value throws.
			img_id = (string)temp["img_id"];
			tag = (string)temp["tag"];
			sky_pay_point = (string) temp ["sky_pay_point"];
			product_name = (string) temp ["product_name"];
			product_desc = (string)temp ["product_desc"];
			// Attributes come from PropHelper using the prop id parsed above.
			attr = PropHelper.Instance.GetPropAttr (propId);
		}
	}
}
