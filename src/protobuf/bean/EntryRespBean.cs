/*
 * A protobuf-net reply that carries the current person count and an optional tips string.
 */
using System;

namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EntryResp")]
	public class EntryResp : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public EntryResp()
		{
			// Matches the DefaultValue("") below, so an empty tips string is not written, and a
			// message without field 2 reads back as "" rather than null.
			this._tips = "";
		}

		private int _curPersonNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int curPersonNum
		{
			get { return _curPersonNum; }
			set { _curPersonNum = value; }
		}

		private string _tips;
		/// <summary>
		/// Optional field 2; it is sent only when tips differs from the empty-string default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

	}

}
