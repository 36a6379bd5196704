namespace ProtoBuf
{
    /// <summary>
    /// Indicates how floating point numbers should be processed
    /// </summary>
    public enum DataFormat
    {
        /// <summary>
        /// Values are implicit, 0 to 4 in declaration order, so inserting a member renumbers the
        /// ones after it.
        /// </summary>
        Default,
        /// <summary>
        /// Google's so-called "ZigZag" encoding, where little +/- values become small values
        /// </summary>
        ZigZag, 
		/// <summary>
		/// Two's-complement encoding, where negative numbers are particularly inefficient
		/// </summary>
		TwosComplement,
		/// <summary>
		/// Inefficient 32bit/64bit encoding - cannot be applied to numbers less than 32bits
		/// </summary>
		FixedSize,
        /// <summary>
        /// Groups underlying object-sequence with start/end markers instead of length-prefix
        /// </summary>
        Group
	}
}
