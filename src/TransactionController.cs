using System;
using System.ComponentModel;
using Sage.Diagnostics;
using Sage.Messaging;

namespace Sage.AOF
{
	/// <summary>
	/// Allows one transaction at a time. Begin, commit and abort raise events, and a CanCommit
	/// listener can veto a commit.
	/// </summary>
	public sealed class TransactionController
	{
		public event EventHandler TransactionStarted;
		public event CancelEventHandler CanCommit;

        public event EventHandler TransactionCommitted;
		public event EventHandler TransactionAborted;

        private bool _inTransaction = false;

		public TransactionController()
		{

		}

		public void BeginTransaction()
		{
			// Transactions cannot nest, so a second Begin is logged and throws.
			if (_inTransaction)
			{
				string message = StringTable.GetString("HaveActiveTransactionError");
                EventLogger.WriteMessage(GetType().Name, message, MessageType.Error);
				throw new InvalidOperationException(message);
			}
			else
			{
				_inTransaction = true;
				// The flag is set before the event, so listeners already see an active
				// transaction.
				OnTransactionStarted();
			}
		}

        /// <summary>
        /// Attemps to save the work in the workspace and if it does succeed it saves the work and ends the transaction.
        /// </summary>
        public void CommitTransaction()
        {
            // CanCommitTransaction throws when there is no active transaction. A veto leaves the
            // transaction open and throws.
            if (this.CanCommitTransaction())
            {
                // Save the work that was done.
                this.OnTransactionCommitted();

                // End the transaction
                this._inTransaction = false;
            }
            else
            {
                string message = StringTable.GetString("UnableToCommitTransaction");
                EventLogger.WriteMessage(GetType().Name, message, MessageType.Error);
                throw new InvalidOperationException(message);
            }
        }

		public void AbortTransaction()
		{
			MakeSureWeAreInATransaction();
			OnAbortTransaction();
			// Like commit, the flag is cleared after the handlers run.
			_inTransaction = false;
		}

		private void OnTransactionStarted()
		{
			if (TransactionStarted != null)
				TransactionStarted(this, new EventArgs());
		}

        /// <summary>
        /// Determines if the transaction can be committed, by raising a cancelable event.
        /// </summary>
        /// <returns>False if someone has vetoed the commit</returns>
        /// <exception cref="InvalidOperationException"> Raised if we are not in a trasaction</exception>
        public bool CanCommitTransaction()
        {
            MakeSureWeAreInATransaction();
			bool retVal = true;
			if (CanCommit != null)
			{
				CancelEventArgs e = new CancelEventArgs();
				// Every handler shares one args object, so any handler that sets Cancel vetoes the
				// commit, even if later handlers do not set it.
				CanCommit(this, e);

				retVal = !e.Cancel;
			}

			return retVal;
        }

        private void OnTransactionCommitted()
		{
            if (TransactionCommitted != null)
				TransactionCommitted(this, new EventArgs());
		}

        private void OnAbortTransaction()
        {
            if (TransactionAborted != null)
				TransactionAborted(this, new EventArgs());
        }

        private void MakeSureWeAreInATransaction()
        {
            if (!_inTransaction)
            {
                string message = StringTable.GetString("TransactionRequiredError");
                EventLogger.WriteMessage(GetType().Name, message, MessageType.Error);
                throw new InvalidOperationException(message);
            }
        }
	}
}
