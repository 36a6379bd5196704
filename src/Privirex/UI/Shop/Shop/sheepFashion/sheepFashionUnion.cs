/*
 * Groups several shop fashion items in one list, which the constructor creates empty rather than
 * leaving null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
	[Serializable]
	public class sheepFashionUnion
	{
		public List<sheepFashion> union;

		public sheepFashionUnion()
		{
			this.union = new List<sheepFashion>();
		}
	}
}
