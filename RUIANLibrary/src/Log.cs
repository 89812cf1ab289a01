using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RUIANLibrary
{
    /// <summary>
    /// The import log (Ruian.log). Entries are kept in memory until FlushLog and then appended to
    /// the file, so the file grows across runs. Writing never throws: before Create and after
    /// CloseLog the entries wait for the next opened file. Workers write from their own threads.
    /// </summary>
    public class Log
    {
        public enum LOG_TYPE
        {
            INFO,
            ERROR
        }

        private readonly object _lock = new object();
        private readonly List<LogMessage> _messages = new List<LogMessage>();
        private string _strPath;

        /// <summary>
        /// Opens the log file at strPath. bStart marks the start of a run: an empty line then
        /// separates it from the earlier runs in the file. Nothing is truncated.
        /// </summary>
        public void Create(string strPath, bool bStart)
        {
            lock (_lock)
            {
                _strPath = strPath;
                if (bStart)
                    Append(Environment.NewLine);
            }
            FlushLog();
        }

        public void WriteToLog(string strMessage, LOG_TYPE type)
        {
            WriteToLog(strMessage, null, null, type);
        }

        public void WriteToLog(string strMessage, string strDetail, LOG_TYPE type)
        {
            WriteToLog(strMessage, strDetail, null, type);
        }

        public void WriteToLog(string strMessage, string strDetail, string strDetail2, LOG_TYPE type)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(type.ToString());
            sb.Append(": ");
            sb.Append(strMessage);
            if (!string.IsNullOrEmpty(strDetail))
                sb.Append(": ").Append(strDetail);
            if (!string.IsNullOrEmpty(strDetail2))
                sb.Append(", ").Append(strDetail2);
            lock (_lock)
            {
                _messages.Add(new LogMessage(sb.ToString()));
            }
        }

        /// <summary>
        /// Appends the waiting entries to the open file. Without an open file they keep waiting.
        /// </summary>
        public void FlushLog()
        {
            lock (_lock)
            {
                if (string.IsNullOrEmpty(_strPath) || _messages.Count == 0)
                    return;
                StringBuilder sb = new StringBuilder();
                foreach (LogMessage message in _messages)
                {
                    sb.Append(message.LogDate).Append(' ').Append(message.LogTime).Append(' ');
                    sb.AppendLine(message.Message);
                }
                if (Append(sb.ToString()))
                    _messages.Clear();
            }
        }

        public void CloseLog()
        {
            FlushLog();
            lock (_lock)
            {
                _strPath = null;
            }
        }

        private bool Append(string strText)
        {
            try
            {
                File.AppendAllText(_strPath, strText, Encoding.UTF8);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
