using System;
using Sage.Diagnostics;

namespace Sage.AOF
{

    /// <summary>
    /// Summary description for ActivatingAgentEventArgs.
    /// </summary>
    public sealed class ActivatingAgentEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Sage.AOF.ActivatingAgentEventArgs"/> class.
        /// </summary>
        public ActivatingAgentEventArgs(WorkingSet workingSet)
        {
            //Be sure the provided WorkingSet exists
            ArgumentValidator.ValidateNonNullReference(workingSet, "workingSet", "BeforeActivateAgentEventArgs");
            // The null check runs before assignment, so WorkingSet is never null.
            _workingSet = workingSet;
        }
        
        //Determines whether the agent Activate method will continue executing.
        private bool _cancelActivate;
        // The WorkingSet inflight on this event
        private readonly WorkingSet _workingSet;

        /// <summary>
        /// Gets or sets a value indicating whether to cancel the activate of the agent.
        /// </summary>
        /// <value>
        /// <b>true</b> if the agent should not activate; otherwise <b>false</b>.
        /// </value>
        /// <remarks>
        /// True cancels the Activate from occurring; for example, this is useful to determine 
        /// if Activate has all necessary data prior to executing, if it doesn't then true can be set
        /// to notify the host that Activate cannot run.
        /// </remarks>
        public bool CancelActivate
        {
            // Starts false, so activation proceeds unless a handler sets it. Agent reads the flag
            // once, after all Activating handlers have run, so a later handler can undo an earlier
            // handler's cancel.
            get { return _cancelActivate; }
            set { _cancelActivate = value; }
        }

        /// <summary>
        /// Gets the <see cref="Sage.AOF.WorkingSet"/> associated with this event.
        /// </summary>
        /// <value>The <see cref="Sage.AOF.WorkingSet"/> associated with this event.</value>
        public WorkingSet WorkingSet
        {
            get { return _workingSet; }
        }
    }
}
