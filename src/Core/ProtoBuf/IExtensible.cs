using System.IO;

namespace ProtoBuf
{
    /// <summary>
    /// This interface is implemented by all protocol-buffer objects to
    /// simplify getting a handle to the per-instance extension object (if
    /// supported).
    /// </summary>
    public interface IExtensible
    {
        /// <summary>
        /// Request the extension data for the current instance. The extension object is
        /// usually supposed to create an instance (virtually) and return it, but if the
        /// instance is not expected to be extended (or is sealed), it may choose not to
        /// do this (returning null).
        /// </summary>
        IExtension GetExtensionObject(bool createIfMissing);
    }

    /// <summary>
    /// This interface is implemented by the extension-object associated with an
    /// IExtensible instance; it provides support for treating the additional
    /// stream as a readable/writable stream.
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Requests a stream that is associated with the current instance and
        /// represents the additional data; seeking to location zero should be the
        /// same as seeking to the beginning of the additional data. Note that the
        /// caller is responsible for positioning the stream as appropriate before use.
        /// </summary>
        /// <returns>A stream that can be used to read and/or write the extension block.</returns>
        Stream BeginAppend();

        /// <summary>
        /// Indicates that the caller has finished with the stream provided, and if
        /// commit is true, any updates to the stream (including length) should be
        /// persisted. Implementations that issue a single stream from <c>BeginAppend</c>
        /// can use the Stream.CanWrite property to recognise a call to
        /// <c>EndAppend(stream, true)</c> vs <c>EndAppend(stream, false)</c>, otherwise
        /// a serialized approach should be used.
        /// </summary>
        /// <param name="stream">The stream that was returned from the BeginAppend call.</param>
        /// <param name="commit">Indicates whether the append operation was completed.</param>
        void EndAppend(Stream stream, bool commit);

        /// <summary>
        /// Requests a stream that can be used to query the data; the stream should
        /// be treated as read-only, otherwise any appended data may be lost.
        /// </summary>
        Stream BeginQuery();

        /// <summary>
        /// Indicates that the caller has finished with the stream provided
        /// </summary>
        void EndQuery(Stream stream);

        /// <summary>
        /// Get the length of the additional data stream
        /// </summary>
        int GetLength();
    }
}
