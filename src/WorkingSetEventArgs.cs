using System;

namespace Sage.AOF
{
    /// <summary>
    /// Summary description for WorkingSetEventArgs.
    /// </summary>
    public class WorkingSetEventArgs : EventArgs
    {
        public WorkingSetEventArgs()
        {
        }

        /// <summary>
        /// Stored as given, null included. WorkingSetReference can replace it later.
        /// </summary>
        public WorkingSetEventArgs(WorkingSet wSet)
            : this()
        {
            _wSet = wSet;
        }

        private WorkingSet _wSet;
        /// <summary>
        /// Get or set the WorkingSetInstance information.
        /// </summary>
        public WorkingSet WorkingSetReference
        {
            get { return _wSet; }
            set { _wSet = value; }
        }


    }
}
