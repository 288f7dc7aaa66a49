using System;
using Sage.AOF;

namespace Sage.AOF
{
    /// <summary>
    /// Summary description for TaskSessionEventArgs.
    /// </summary>
    public class TaskSessionEventArgs : EventArgs
    {
        public TaskSessionEventArgs()
        {
        }

        /// <summary>
        /// The parameterless constructor leaves the session null; it can also be set later through
        /// the property.
        /// </summary>
        public TaskSessionEventArgs(TaskSession session)
            : this()
        {
            _taskSession = session;
        }

        private TaskSession _taskSession;
        /// <summary>
        /// Get or set the task session.
        /// </summary>
        public TaskSession TaskSession
        {
            get { return _taskSession; }
            set { _taskSession = value; }
        }

    }
}
