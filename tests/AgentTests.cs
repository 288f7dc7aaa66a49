/*
 * Drives agents through activation against WorkingSet and TaskSession objects and checks what can
 * be observed afterwards. This covers event order, cancellation, failures wrapped with the step
 * name, message targets on a board, and ordering inside a composite. It also checks the
 * comma-separated lists of the input and output attributes. Most tests seed the set through
 * NamedSet with the Name value the greeter reads. Several tests dispose the agent at the end,
 * because the board tests show targets stay registered until then.
 */
using System;
using System.Collections.Generic;
using Sage.AOF;
using Sage.Messaging;
using Xunit;

namespace Tests
{
    public class AgentTests
    {
        /// <summary>
        /// The value is typed object so that a test can pass a non-string (7) and reach the type
        /// check.
        /// </summary>
        private static WorkingSet NamedSet(object name)
        {
            WorkingSet set = new WorkingSet();
            set.AddValue("Name", name);
            return set;
        }

        [Fact]
        public void ActivationChecksInputsRunsTheAgentAndRaisesItsEvents()
        {
            List<string> steps = new List<string>();
            GreeterAgent agent = new GreeterAgent();
            agent.Activating += (sender, e) => steps.Add("Activating");
            // Greeting is read from the event's WorkingSet, so the test also proves the output is
            // written before Activated fires.
            agent.Activated += (sender, e) => steps.Add("Activated " + e.WorkingSet.GetValue("Greeting"));

            agent.Activate(NamedSet("Ann"));

            // Exactly two events in this order, and the default salutation gives "Hello, Ann".
            Assert.Equal(new[] { "Activating", "Activated Hello, Ann" }, steps);
            agent.Dispose();
        }

        [Fact]
        public void ACancelledActivationRunsNothing()
        {
            WorkingSet set = NamedSet("Ann");
            GreeterAgent agent = new GreeterAgent();
            // Setting CancelActivate during Activating must stop the run, and the Activated
            // handler fails the test if it fires anyway.
            agent.Activating += (sender, e) => e.CancelActivate = true;
            agent.Activated += (sender, e) => Assert.Fail("Activated after a cancel");

            agent.Activate(set);

            // The missing Greeting shows the agent's own work never ran.
            Assert.False(set.Contains("Greeting"));
        }

        [Fact]
        public void AFailureNamesTheStepAndTheAgent()
        {
            // The empty set lacks Name. The outer message names the step and the agent type, while
            // the inner message gives the cause; StartsWith allows further text after it.
            Exception missing = Assert.Throws<Exception>(() => new GreeterAgent().Activate(new WorkingSet()));
            Assert.Equal("An error occurred while ValidateInputs executing GreeterAgent.", missing.Message);
            Assert.StartsWith("The value 'Name' that agent GreeterAgent requires is not in the WorkingSet.", missing.InnerException.Message);

            // 7 is boxed as System.Int32, while the agent declares System.String for Name.
            Exception wrongType = Assert.Throws<Exception>(() => new GreeterAgent().Activate(NamedSet(7)));
            Assert.StartsWith("The WorkingSet value 'Name' is of type System.Int32, but agent GreeterAgent requires type System.String.",
                wrongType.InnerException.Message);

            // An empty Salutation is expected to leave the output requirement unmet, so failure
            // comes at ValidateOutputs; a set InstanceName is appended in parentheses after the
            // type name.
            GreeterAgent silent = new GreeterAgent { Salutation = "", InstanceName = "Quiet" };
            Exception noOutput = Assert.Throws<Exception>(() => silent.Activate(NamedSet("Ann")));
            Assert.Equal("An error occurred while ValidateOutputs executing GreeterAgent.(Quiet)", noOutput.Message);

            // LostAgent is expected to fail while its targets are added, with an
            // InvalidOperationException as the cause.
            Exception lost = Assert.Throws<Exception>(() => new LostAgent().Activate(new WorkingSet()));
            Assert.Equal("An error occurred while AddMessageTargets executing LostAgent.", lost.Message);
            Assert.IsType<InvalidOperationException>(lost.InnerException);
        }

        [Fact]
        public void AHandledActivationErrorIsSwallowed()
        {
            Exception seen = null;
            GreeterAgent agent = new GreeterAgent();
            // Marking the error handled makes Activate return normally. The handler sees the
            // ArgumentException cause, not the wrapping Exception.
            agent.ActivationError += (sender, e) => { seen = e.Error; e.ErrorHandled = true; };

            agent.Activate(new WorkingSet());

            Assert.IsType<ArgumentException>(seen);
        }

        [Fact]
        public void TargetsAnswerMessagesOnTheBoardUntilTheAgentIsDisposed()
        {
            WorkingSet set = NamedSet("Ann");
            GreeterAgent agent = new GreeterAgent();
            agent.Activate(set);
            IMessageBoard board = set.MessageBoard(WorkingSetScope.Local);
            // The descriptor XML carries message id "Greet", and the board hands the message only
            // to targets registered under that id.
            string greet = new MessageTypeDescriptor("Greet").Xml;

            MessageResponseCollection responses = new MessageResponseCollection(board.SendMessage(greet, "Bob"));
            // The greeter's Greet target answers with its salutation and the argument.
            Assert.Equal("Hello, Bob", responses.Successes.Find("Greet").ReturnParams.Find("Reply").Value);

            agent.Dispose();
            // After Dispose no target is registered under Greet, so the Responses element is empty
            // and no success is counted.
            Assert.Equal(0, new MessageResponseCollection(board.SendMessage(greet, "Bob")).SuccessCount);
        }

        [Fact]
        public void CommandsWithoutAMatchingMethodGiveErrorResponses()
        {
            WorkingSet set = new WorkingSet();
            MisfitAgent agent = new MisfitAgent();
            agent.Activate(set);
            IMessageBoard board = set.MessageBoard(WorkingSetScope.AppDomain);

            // The raw response XML is searched because an error response keeps its text in a
            // Message attribute and is not collected as a success.
            Assert.Contains("must take two parameters", board.SendMessage(new MessageTypeDescriptor("TooFewParameters").Xml, null));
            Assert.Contains("IMessageTypeDescriptorReader", board.SendMessage(new MessageTypeDescriptor("WrongReader").Xml, null));
            // A command whose method gives no reply still yields one success.
            Assert.Equal(1, new MessageResponseCollection(board.SendMessage(new MessageTypeDescriptor("NoReply").Xml, null)).SuccessCount);
            // Calling ReceiveMessage directly bypasses the board, which would route an id with no
            // registered target nowhere.
            string unknown = ((IMessageTargetWithReturn)agent).ReceiveMessage(new MessageTypeDescriptor("Unknown").Xml, null);
            Assert.Contains("no method for this command", unknown);
            agent.Dispose();
        }

        [Fact]
        public void ATaskSessionScopeChoosesTheBoard()
        {
            TaskSession session = new TaskSession { Scope = WorkingSetScope.AppDomain };
            session.AddValue("Name", "Ann");
            GreeterAgent agent = new GreeterAgent();
            agent.Activate(session);
            string greet = new MessageTypeDescriptor("Greet").Xml;

            // The session's scope put the target on the AppDomain board, so its local board has
            // none.
            Assert.Equal(0, new MessageResponseCollection(session.MessageBoard(WorkingSetScope.Local).SendMessage(greet, "Bob")).SuccessCount);
            // A fresh WorkingSet reaches the agent through the AppDomain board, so that board is
            // shared across working sets.
            Assert.Equal(1, new MessageResponseCollection(new WorkingSet().MessageBoard(WorkingSetScope.AppDomain).SendMessage(greet, "Bob")).SuccessCount);

            agent.Dispose();
            Assert.Equal(0, new MessageResponseCollection(session.MessageBoard(WorkingSetScope.AppDomain).SendMessage(greet, "Bob")).SuccessCount);
        }

        [Fact]
        public void ACompositeActivatesItsAgentsInOrderAndDisposesThem()
        {
            WorkingSet set = NamedSet("Ann");
            CompositeAgent composite = new CompositeAgent();
            composite.AddAgent(new GreeterAgent());
            // EchoAgent repeats Greeting Times times joined by a space, so it must run after the
            // greeter; two times gives "Hello, Ann Hello, Ann".
            composite.AddAgent(new EchoAgent { Times = 2 });
            int disposed = 0;
            foreach (Agent agent in composite.SubAgents)
            {
                agent.Disposed += delegate { disposed++; };
            }

            composite.Activate(set);
            composite.Dispose();

            Assert.Equal("Hello, Ann Hello, Ann", set.GetValue("Echo"));
            // One Disposed event per sub-agent shows the composite disposes both.
            Assert.Equal(2, disposed);
        }

        [Fact]
        public void AttributeNameAndTypeListsMustMatch()
        {
            Assert.Throws<ArgumentException>(() => new AgentInputAttribute("A,B", "System.String"));
            Assert.Throws<ArgumentException>(() => new AgentOutputAttribute("A", "System.String,System.Int32"));
        }
    }
}
