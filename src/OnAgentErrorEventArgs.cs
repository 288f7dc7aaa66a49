using System;
using Sage.Diagnostics;

namespace Sage.AOF
{
  /// <summary>
  /// The agent manager uses this class to communicate exceptions that occur
  /// during agent manager events like RunAgents() or ProcessAgents(). Thus,
  /// when this class is instrumented, it is the responsibility of the client's
  /// event delegate methods to provide a robust exception handling block as these
  /// are elements that are ordinarily invoked in background threads, which, if unhandled
  /// will terminate the application.  Use the ErrorHandled property to indicate whether
  /// the encapsulated events were handled by the client event delegate or not.
  /// </summary>
  public sealed class OnAgentErrorEventArgs : EventArgs
  {
    /// <summary>
    /// Encapsulated exception that occured in one or more of the agent processing methods. 
    /// These could include RunAgents() and/or ProcessAgents().
    /// </summary>
    public Exception Error
    {
      // Never null; the constructor rejects a null exception.
      get { return _error; }
    }

    /// <summary>
    /// Client methods must set this value to TRUE if the agent manager exception
    /// has been handled.
    /// </summary>
    public bool ErrorHandled
    {
      // Starts false; a handler sets it to true once it has dealt with the error.
      get { return _errorHandled; }
      set { _errorHandled = value; }
    }

    /// <summary>
    /// WorkingSet responsible for the exception. This allows clients to switch off
    /// with respect to the working set that generated the exception.
    /// </summary>
    public WorkingSet WorkingSet
    {
      get { return _workingSet; }
    }

    /// <summary>
    /// Both arguments are required; a null error or working set is rejected before any field is
    /// set.
    /// </summary>
    public OnAgentErrorEventArgs(Exception error, WorkingSet workingSet)
    {
      ArgumentValidator.ValidateNonNullReference(error,"error","OnAgentErrorEventArgs");
      ArgumentValidator.ValidateNonNullReference(workingSet,"workingSet","OnAgentErrorEventArgs");
      _errorHandled = false;
      _error = error;
      _workingSet = workingSet;
    }

    private Exception  _error;
    private bool  _errorHandled;
    /// <summary>
    /// Readonly, so every handler sees the working set that was given at construction.
    /// </summary>
    private readonly WorkingSet _workingSet;
  }
}
