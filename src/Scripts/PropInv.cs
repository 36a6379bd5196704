using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
	public class PropInv
	{
		/// <summary>
		/// Keys of the attribute dictionary, filled from the "prop_attr" JSON of the prop's info.
		/// </summary>
		public enum AttriEnum
		{
			expireSec,
			useTimes,
			upgrade_to,//used when lv up
			sheeptype
		}

		/// <summary>
		/// Starts true, and neither constructor changes it, so every new instance is locked until a
		/// caller sets isLock.
		/// </summary>
		private bool _isLock = true;//not unlock
		private Coin _unlockPrice = new Coin(0,0);
		private Coin _propPrice = new Coin(0,0);
		private int _propId = 0;
		private int _propnum = 0;

		/// <summary>
		/// AttriDic returns this same dictionary, so callers can change it directly.
		/// </summary>
		private Dictionary<AttriEnum, object> _attribute = new Dictionary<AttriEnum, object>();
		private string _name = string.Empty;
		private string _img_id = string.Empty;
		private string _instruction = string.Empty;

		public bool isLock
		{
			get { return _isLock; }
			set { _isLock = value; }
		}

		public Coin UnlockPrice
		{
			get { return _unlockPrice; }
			set { _unlockPrice = value; }
		}

		public Coin PropPrice
		{
			get { return _propPrice; }
			set { _propPrice = value; }
		}

		public int PropId
		{
			get { return _propId; }
			set { _propId = value; }
		}

		public int Propnum
		{
			get { return _propnum; }
			set { _propnum = value; }
		}

		public Dictionary<AttriEnum, object> AttriDic
		{
			get { return _attribute; }
		}

		/// <summary>
		/// PropId must be set before this runs, because it selects the info looked up. Call it once
		/// per instance: Dictionary.Add throws on a key that already exists.
		/// </summary>
		private void InitAttriDic()
		{
			var everyProp = PropHelper.Instance.GetPropInfoWithPropId(PropId);
			if (everyProp["prop_attr"] != null)
			{
				var xdict = GameUtil.getJsonByString(everyProp["prop_attr"] as string) as Dictionary<string, object>;
				if (xdict == null) {
					return;
				}
				if (xdict.ContainsKey("expireSec") && xdict["expireSec"] != null)
				{
					// Only the presence of expireSec and useTimes is recorded. Their values are
					// stored as null.
					AttriDic.Add(AttriEnum.expireSec,null);
				}
				if (xdict.ContainsKey("upgrade_to") && xdict["upgrade_to"] != null)
				{
					// The JSON number must be boxed as Int64 to unbox here; for example 205
					// becomes the int 205.
					AttriDic.Add(AttriEnum.upgrade_to, (int)(Int64)xdict["upgrade_to"]);
				}
				if (xdict.ContainsKey("useTimes") && xdict["useTimes"] != null)
				{
					AttriDic.Add(AttriEnum.useTimes, null);
				}
				// The JSON key is "sheepType", but it is stored under AttriEnum.sheeptype.
				if (xdict.ContainsKey("sheepType") && xdict["sheepType"] != null)
				{
					AttriDic.Add(AttriEnum.sheeptype, (int)(Int64)xdict["sheepType"]);
				}

			}
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string Img_id
		{
			get { return _img_id; }
			set { _img_id = value; }
		}

		public string Instruction
		{
			get { return _instruction; }
			set { _instruction = value; }
		}

		public PropInv()
		{
			
		}

		/// <summary>
		/// Propnum comes from num, not temp, and isLock is not copied. AttriDic is rebuilt from the
		/// prop info, not copied from temp.
		/// </summary>
		public PropInv(PropInv temp, int num = 0)
		{
			this.UnlockPrice = temp.UnlockPrice;
			this.PropPrice = temp.PropPrice;
			this.PropId = temp.PropId;
			this.Propnum = num;
			this.Name = temp.Name;
			this.Instruction = temp.Instruction;
			this.Img_id = temp.Img_id;
			this.InitAttriDic();
		}

		/// <summary>
		/// Img_id is not set here, so it stays empty.
		/// </summary>
		public PropInv(PropInfo temp, int num = 0)
		{
			this.UnlockPrice = new Coin(temp.unLockPrice);
			this.PropPrice = new Coin(temp.price);
			this.PropId = temp.id;
			this.Propnum = num;
			this.Name = temp.name;
			this.Instruction = temp.instruction;
			this.InitAttriDic();
		}
	}
}
