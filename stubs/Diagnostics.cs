// Stand-in for the outside Sage.Diagnostics assembly, which no registry serves: argument checks and
// an event logger that writes to System.Diagnostics.Trace in place of the system event log.
using System;
using System.Diagnostics;

namespace Sage.Diagnostics
{
    public enum MessageType
    {
        Error
    }

    public static class ArgumentValidator
    {
        public static void ValidateNonNullReference(object value, string name, string source)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name, source + ": " + name + " may not be null.");
            }
        }

        public static void ValidateNonEmptyString(string value, string name, string source)
        {
            ValidateNonNullReference(value, name, source);
            if (value.Length == 0)
            {
                throw new ArgumentException(source + ": " + name + " may not be empty.", name);
            }
        }
    }

    public static class EventLogger
    {
        public static void WriteMessage(string source, string message, MessageType type)
        {
            Trace.WriteLine(type + " in " + source + ": " + message);
        }

        public static void LogException(Exception error)
        {
            Trace.WriteLine(error.ToString());
        }
    }
}
