namespace ProtoBuf
{
    /// <summary>
    /// Specifies the method used to infer field tags for members of a type
    /// </summary>
    public enum ImplicitFields
    {
        /// <summary>
        /// Specifies that no members should be serialized unless they are explicitly marked with a ProtoMemberAttribute
        /// </summary>
        None = 0,
        /// <summary>
        /// Specifies that all public properties and fields should be serialized, where
        /// the fields are ordered by their metadata-token
        /// </summary>
        AllPublic = 1,
        /// <summary>
        /// Specifies that all fields (public or private) should be serialized, where
        /// the fields are ordered by their metadata-token
        /// </summary>
        AllFields = 2
    }
}
