/*
 * Carries one log entry with category, priority, user, source and message; there is no
 * constructor, so strings start null and Timestamp at DateTime.MinValue.
 */
using System;
using EvreTix.ZLEnum;

namespace EvreTix.Model
{
    public class M_LogInfo
    {
        public LogCategory Category { get; set; }
        public string Title { get; set; }
        public string UserName { get; set; }
        public string UserIP { get; set; }
        public LogPriority Priority { get; set; }
        public string ScriptName { get; set; }
        public string Message { get; set; }
        public string Source { get; set; }
        public DateTime Timestamp { get; set; }
        public int NodeID { get; set; }
    }
}
