/*
 * Checks TransactionController's event order and state rules. Beginning raises TransactionStarted,
 * committing raises CanCommit and then TransactionCommitted, and aborting raises only
 * TransactionAborted. A commit that a CanCommit handler cancels throws and leaves the transaction
 * open, so a further BeginTransaction fails as nesting. Committing or aborting when no transaction
 * is open throws.
 */
using System;
using System.Collections.Generic;
using Sage.AOF;
using Xunit;

namespace Tests
{
    public class TransactionControllerTests
    {
        [Fact]
        public void BeginCommitAndAbortRaiseTheirEvents()
        {
            List<string> events = new List<string>();
            TransactionController controller = new TransactionController();
            controller.TransactionStarted += delegate { events.Add("Started"); };
            controller.CanCommit += delegate { events.Add("CanCommit"); };
            controller.TransactionCommitted += delegate { events.Add("Committed"); };
            controller.TransactionAborted += delegate { events.Add("Aborted"); };

            controller.BeginTransaction();
            controller.CommitTransaction();
            controller.BeginTransaction();
            controller.AbortTransaction();

            // The order shows that CanCommit runs before Committed, and that aborting does not
            // raise CanCommit.
            Assert.Equal(new[] { "Started", "CanCommit", "Committed", "Started", "Aborted" }, events);
        }

        [Fact]
        public void AVetoKeepsTheTransactionOpen()
        {
            TransactionController controller = new TransactionController();
            // This handler cancels every commit attempt.
            controller.CanCommit += (sender, e) => e.Cancel = true;
            controller.BeginTransaction();

            Assert.Throws<InvalidOperationException>(() => controller.CommitTransaction());
            // The nested Begin still fails, which proves the vetoed commit left the transaction
            // open.
            InvalidOperationException nested = Assert.Throws<InvalidOperationException>(() => controller.BeginTransaction());
            Assert.Equal("A transaction is already active; transactions cannot be nested.", nested.Message);
            // Aborting still works after a veto and closes the open transaction.
            controller.AbortTransaction();
        }

        [Fact]
        public void CommitOrAbortNeedsAnOpenTransaction()
        {
            TransactionController controller = new TransactionController();

            // A new controller has no open transaction, so both calls throw.
            Assert.Throws<InvalidOperationException>(() => controller.CommitTransaction());
            Assert.Throws<InvalidOperationException>(() => controller.AbortTransaction());
        }
    }
}
