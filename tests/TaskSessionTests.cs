using System;
using System.Collections;
using System.Data;
using Sage.AOF;
using Sage.Messaging;
using Xunit;

namespace Tests
{
    public class TaskSessionTests
    {
        /// <summary>
        /// All three kinds of value share one Hashtable, so a name set with SetString can be read
        /// back with GetObject, and a name never set reads as null.
        /// </summary>
        private class Session : ISession
        {
            private readonly Hashtable _values = new Hashtable();
            public void SetSecuredString(string name, string value) { _values[name] = value; }
            public string GetSecuredString(string name) { return (string)_values[name]; }
            public void SetString(string name, string value) { _values[name] = value; }
            public string GetString(string name) { return (string)_values[name]; }
            public void SetObject(string name, object value) { _values[name] = value; }
            public object GetObject(string name) { return _values[name]; }
        }

        private class Recorder : IMessageTargetWithReturn
        {
            public object Argument;

            /// <summary>
            /// Each call overwrites Argument, so only the latest message is kept, and every call
            /// answers with a success reply.
            /// </summary>
            public string ReceiveMessage(string xmlTypeDescriptor, object argument)
            {
                Argument = argument;
                return new SuccessResponse().Xml;
            }
        }

        [Fact]
        public void MainSessionIsReadFromTheAppDomainScope()
        {
            TaskSession task = new TaskSession();
            task.ClearAll();
            task.AddValue(Constants.Session, new Session());
            // The session added in local scope is ignored, so MainSession stays null.
            Assert.Null(task.MainSession);

            Session session = new Session();
            task.AddValue(Constants.Session, session, WorkingSetScope.AppDomain);
            // A brand-new TaskSession sees the value, which shows that AppDomain scope is shared
            // across instances.
            Assert.Same(session, new TaskSession().MainSession);
            // Removes the AppDomain value so that it cannot leak into later tests.
            task.ClearAll();
        }

        [Fact]
        public void MessagesReachTargetsOnTheLocalBoardUnderTheConstantNames()
        {
            TaskSession task = new TaskSession();
            TargetCache targets = task.MessageBoard(WorkingSetScope.Local).TargetCache;
            Recorder validation = new Recorder(), warning = new Recorder(), formatted = new Recorder(), plain = new Recorder();
            targets.AddRunningTarget(Constants.Validator, validation);
            targets.AddRunningTarget(Constants.Warning, warning);
            targets.AddRunningTarget(Constants.Formatted, formatted);
            targets.AddRunningTarget("Plain", plain);
            Exception invalid = new Exception("invalid"), risky = new Exception("risky");
            DataTable table = new DataTable();
            table.Columns.Add("Amount");
            // The change arguments use a new detached row, the first column and a proposed value
            // of "1".
            DataColumnChangeEventArgs change = new DataColumnChangeEventArgs(table.NewRow(), table.Columns[0], "1");

            // The reply holds one success, because only the validation recorder is registered
            // under Constants.Validator.
            Assert.Equal(1, new MessageResponseCollection(task.SendValidation(invalid)).SuccessCount);
            task.SendWarning(risky);
            task.SendFormatted(change);
            task.SendMessage("Plain", "text");

            // Each recorder must have received exactly the object sent through its matching call.
            Assert.Equal(new object[] { invalid, risky, change, "text" },
                new[] { validation.Argument, warning.Argument, formatted.Argument, plain.Argument });
        }

        [Fact]
        public void CommandStateComesFromTheSingleSuccessOfAReply()
        {
            TaskSession task = new TaskSession();
            task.AddValue("Name", "Ann");
            GreeterAgent agent = new GreeterAgent();
            agent.Activate(task);

            // The agent's reply sets only Checked, yet the test expects all three flags to be
            // true.
            CommandState state = CommandStateExtractor.GetCommandState("GetState", task.SendMessage("GetState", null));
            Assert.Equal(new[] { true, true, true }, new[] { state.Enabled, state.Visible, state.Checked });

            // No target answers "Nobody", so the reply has no success and every flag falls back to
            // false.
            CommandState fallback = CommandStateExtractor.GetCommandState("GetState", task.SendMessage("Nobody", null));
            Assert.Equal(new[] { false, false, false }, new[] { fallback.Enabled, fallback.Visible, fallback.Checked });

            GreeterAgent second = new GreeterAgent();
            second.Activate(task);
            // Two agents now answer GetState, so the reply holds two successes and the extractor
            // returns a disabled state.
            CommandState twice = CommandStateExtractor.GetCommandState("GetState", task.SendMessage("GetState", null));
            Assert.False(twice.Enabled);
            agent.Dispose();
            second.Dispose();
        }
    }
}
