/*
 * Extends WorkingSet with a settable scope, a lookup of the main session stored at AppDomain
 * scope, and helpers that post exceptions, column-change arguments or arbitrary values to the
 * local message board, each tagged with a message type.
 */
using System;
using System.Xml;
using System.Data;
using Sage.Messaging;

namespace Sage.AOF
{
	public class TaskSession : WorkingSet
	{
	    private WorkingSetScope _scope;

		public WorkingSetScope Scope
		{
			get { return _scope; }
			set { _scope = value; }
		}

		public ISession MainSession
		{
			get
			{

				// Returns null when no session is stored, and the as cast also yields null if the
				// stored value is not an ISession.
				if ( Contains(Constants.Session, WorkingSetScope.AppDomain) == false)
			        return null;
			    else
    				return GetValue(Constants.Session, WorkingSetScope.AppDomain) as ISession;
			}
		}

	    #region Messaging Support
		/// <summary>
		/// The validation, warning and formatted helpers differ only in the type constant, and each
		/// returns whatever the board's SendMessage returns.
		/// </summary>
		public string SendValidation(Exception rowColumnException)
		{
			return MessageBoard(WorkingSetScope.Local).SendMessage(new MessageTypeDescriptor(Constants.Validator).Xml, rowColumnException);
		}

		public string SendWarning(Exception rowColumnException)
		{
			return MessageBoard(WorkingSetScope.Local).SendMessage(new MessageTypeDescriptor(Constants.Warning).Xml, rowColumnException);
		}

		public string SendMessage(string message, object argument)
		{
			return MessageBoard(WorkingSetScope.Local).SendMessage(new MessageTypeDescriptor(message).Xml, argument);
		}

		public string SendFormatted(DataColumnChangeEventArgs args)
		{
			return MessageBoard(WorkingSetScope.Local).SendMessage(new MessageTypeDescriptor(Constants.Formatted).Xml, args);
		}

	    #endregion
	}
}
