/*
 * A protobuf-net message that carries only the NewEmail flag.
 */
using System;

namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EmailBDC")]
	public class EmailBDC : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public EmailBDC() { }
		
		private bool _NewEmail;
		/// <summary>
		/// Because the field is marked required, protobuf-net writes it even when the flag is
		/// false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool NewEmail
		{
			get { return _NewEmail; }
			set { _NewEmail = value; }
		}

		/// <summary>
		/// Holds fields read from the wire that this class does not map, creating the store only
		/// when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

	}

}
