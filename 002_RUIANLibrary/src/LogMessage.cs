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
            this.LogDate = DateTime.Now.ToString("yyyy-MM-dd");
            this.LogTime = DateTime.Now.ToString("HH:mm:ss");
        }
    }
}
