/*
 * A log entry; the log list shows it as time and message.
 */
using System;

namespace Obsalin
{
    public class Log
    {
        public DateTime Time { get; set; }
        public string Message { get; set; }

        public override string ToString()
        {
            return Time.ToString("HH:mm:ss") + " " + Message;
        }
    }
}
