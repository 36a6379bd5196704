/*
 * Keeps five shop item types keyed 1 through 5, all created in the constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
	[Serializable]
	public class sheepFashionRoot
	{
		[SerializeField]
		private ShopMgr.PopEnum curType;
		public Dictionary<int, shopItemType> sheepType;
		
		public sheepFashionRoot()
		{
			this.sheepType = new Dictionary<int, shopItemType>();
			for (int i = 1; i < 6; i++)
			{
				this.sheepType.Add(i, new shopItemType());
			}
		}

		public void clean()
		{
			// Empties each type's fashion collection but keeps the five type entries, so they can
			// be refilled without re-creating them.
			for (int i = 1; i < 6; i++)
			{
				this.sheepType[i].fashion.Clear();
			}
		}
	}
}
