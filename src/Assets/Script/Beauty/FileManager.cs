/*
 * Holds a file stream, the bytes to write, a read buffer and a ManualResetEvent together, each
 * exposed through a read-only property with no setter.
 */
using System.IO;
using System.Threading;
using UnityEngine;

namespace Sky.Privirex
{
    internal class State
    {
        private FileStream fStream;
        private byte[] writeArray;
        private byte[] readArray;
        private ManualResetEvent manualEvent;

        public State(FileStream fStream, byte[] writeArray, ManualResetEvent manualEvent)
        {
            this.fStream = fStream;
            this.writeArray = writeArray;
            this.manualEvent = manualEvent;
            // The read buffer takes its length from writeArray, so it holds exactly as many bytes
            // as were written; a null writeArray throws at this line.
            this.readArray = new byte[writeArray.Length];
        }

        public FileStream FStream
        {
            get { return fStream; }
        }

        public byte[] WriteArray
        {
            get { return writeArray; }
        }

        public byte[] ReadArray
        {
            get { return readArray; }
        }

        public ManualResetEvent ManualEvent
        {
            get { return manualEvent; }
        }

    }
}
