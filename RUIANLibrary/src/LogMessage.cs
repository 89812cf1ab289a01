/*
 * Holds one log entry's text with the local date and time of its creation, as yyyy-MM-dd and
 * HH:mm:ss strings.
 */
using System;

namespace RUIANLibrary
{
    public class LogMessage
    {
        public string Message { get; set; }
        public string LogTime { get; set; }
        public string LogDate { get; set; }

        public LogMessage(string message)
        {
            this.Message = message;
            DateTime now = DateTime.Now;
            this.LogDate = now.ToString("yyyy-MM-dd");
            this.LogTime = now.ToString("HH:mm:ss");
        }
    }
}
