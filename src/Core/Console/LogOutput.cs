/*
 * Contract for a log sink that accepts log entries and can be closed.
 */
using UnityEngine;

namespace QFramework
{
    public interface ILogOutput
    {
        void Log(QLog.LogData logData);

        void Close();
    }
}
