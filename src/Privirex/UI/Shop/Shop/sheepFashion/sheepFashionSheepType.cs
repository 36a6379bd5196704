/*
 * Groups one sheep type's fashion unions by integer key and keeps the currently chosen fashion in
 * a serialized field, which the property reads and writes with no range check.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
	[Serializable]
	public class sheepFashionSheepType
	{
		[SerializeField]
		private int curFashion;
		public Dictionary<int, sheepFashionUnion> fashion;

		public sheepFashionSheepType()
		{
			this.fashion = new Dictionary<int, sheepFashionUnion>();
		}


		public int CurFashion
		{
			get
			{
				return this.curFashion;
			}
			set
			{
				this.curFashion = value;
			}
		}
	}
}
