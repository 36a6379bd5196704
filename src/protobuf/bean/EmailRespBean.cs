/*
 * A protobuf-net message that carries a repeated list of Email entries as field 1.
 */
using System;

namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EmailResp")]
	public class EmailResp : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public EmailResp()
		{
			this._email = new global::System.Collections.Generic.List<Email>();
		}

		/// <summary>
		/// The list is readonly and the property has no setter, so protobuf-net adds decoded
		/// entries to this instance; an empty list writes nothing for field 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Email> _email;
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"email")]
		public global::System.Collections.Generic.List<Email> email
		{
			get { return this._email; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

	}

}
