using System;
using Sage.Diagnostics;

namespace Sage.AOF
{

    /// <summary>
    /// Provides data for the Activated event of an agent.
    /// </summary>
    public sealed class AgentActivatedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Sage.AOF.AgentActivatedEventArgs"/> class.
        /// </summary>
        public AgentActivatedEventArgs(WorkingSet workingSet)
        {
            //Be sure the provided WorkingSet exists
            ArgumentValidator.ValidateNonNullReference(workingSet,"workingSet","AfterActivateAgentHandler");
            // The null check runs before the field is set, so WorkingSet on a constructed instance
            // is never null.
            _workingSet = workingSet;
        }

        // The WorkingSet inflight on this event
        private readonly WorkingSet _workingSet;

        /// <summary>
        /// Gets the <see cref="Sage.AOF.WorkingSet"/> associated with this event.
        /// </summary>
        /// <value>The <see cref="Sage.AOF.WorkingSet"/> associated with this event.</value>
        public WorkingSet WorkingSet
        {
            // Returns the instance passed to the constructor; the field is readonly and never
            // replaced.
            get { return _workingSet; }
        }
    }
}
