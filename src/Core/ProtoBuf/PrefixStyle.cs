namespace ProtoBuf
{
    /// <summary>
    /// How should data be serialized prior to the object payload - none (default), base-128 'varint' or fixed length - or group encoded
    /// </summary>
    public enum PrefixStyle
    {
		/// <summary>
		/// No length prefix; the data extends as far as we can read
		/// </summary>
		None = 0,
		/// <summary>
		/// Base-128 'varint' length prefix (google's default) - least significant byte first, 7 bits per byte (little-endian)
		/// </summary>
		Base128 = 1,
		/// <summary>
		/// A fixed 4 byte length prefix in little-endian order
		/// </summary>
		Fixed32 = 2,
		/// <summary>
		/// A fixed 4 byte length prefix in big-endian order
		/// </summary>
		Fixed32BigEndian = 3
	}
}
