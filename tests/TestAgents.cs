/*
 * Defines the agents and the agent factory that the tests activate. Each agent declares its
 * inputs, outputs and message targets through attributes, and its OnActivate reads values from the
 * working set and writes results back to it. A target handler takes a descriptor reader and an
 * argument and returns reply XML. MisfitAgent and LostAgent declare targets whose methods are
 * absent or have unusable signatures. The assembly attribute turns off parallel test runs, because
 * tests share AppDomain-scope values and clear them.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Sage.AOF;
using Sage.Messaging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Writes "Salutation, Name" to Greeting (nothing when Salutation is empty) and answers the
    // Greet and GetState messages.
    [AgentInput("Name", "System.String")]
    [AgentOutput("Greeting", "System.String")]
    [AgentTargets("Greet, GetState")]
    public class GreeterAgent : Agent
    {
        public string Salutation { get; set; } = "Hello";

        protected override void OnActivate()
        {
            if (Salutation.Length > 0)
            {
                // For example, with Salutation "Hello" and Name "Ann", Greeting becomes "Hello,
                // Ann".
                workingSet.SetValue("Greeting", Salutation + ", " + workingSet.GetValue("Name"));
            }
        }

        private string Greet(IMessageTypeDescriptorReader reader, object argument)
        {
            // The reply carries the request's message id; for example, the factory's agent given
            // "Bob" answers with "Welcome, Bob" in the Reply parameter.
            return "<Success Id='" + reader.MessageId + "'><ReturnParam Name='Reply'>" + Salutation + ", " + argument + "</ReturnParam></Success>";
        }

        private string GetState(IMessageTypeDescriptorReader reader, object argument)
        {
            StringWriter state = new StringWriter();
            // Only Checked is set before the CommandState is serialized to XML text.
            new XmlSerializer(typeof(CommandState)).Serialize(state, new CommandState { Checked = true });
            // The serialized XML is added as the text content of the CommandState parameter, so
            // XElement escapes it rather than nesting it as elements.
            return new XElement("Success", new XAttribute("Id", reader.MessageId),
                new XElement("ReturnParam", new XAttribute("Name", "CommandState"), state.ToString())).ToString();
        }
    }

    // Repeats Greeting Times times into Echo.
    [AgentInput("Greeting", "System.String")]
    [AgentOutput("Echo", "System.String")]
    public class EchoAgent : Agent
    {
        public int Times { get; set; } = 1;

        protected override void OnActivate()
        {
            // For example, with Greeting "Hi" and Times 3, Echo becomes "Hi Hi Hi"; with Times 0,
            // Echo becomes an empty string.
            workingSet.SetValue("Echo", string.Join(" ", Enumerable.Repeat(workingSet.GetValue("Greeting"), Times)));
        }
    }

    // Message targets whose signatures the agent cannot call as commands.
    [AgentTargets("TooFewParameters, WrongReader, NoReply", WorkingSetScope.AppDomain)]
    public class MisfitAgent : Agent
    {
        protected override void OnActivate()
        {
        }

        /// <summary>
        /// Takes only one parameter, with no descriptor reader.
        /// </summary>
        public void TooFewParameters(object argument)
        {
        }

        /// <summary>
        /// Takes a string where a descriptor reader is expected.
        /// </summary>
        public string WrongReader(string reader, object argument)
        {
            return reader;
        }

        /// <summary>
        /// Returns an int instead of a reply string.
        /// </summary>
        public int NoReply(IMessageTypeDescriptorReader reader, object argument)
        {
            return 1;
        }
    }

    /// <summary>
    /// Names a target for which the class has no method.
    /// </summary>
    [AgentTargets("Missing")]
    public class LostAgent : Agent
    {
        protected override void OnActivate()
        {
        }
    }

    [AgentFactory]
    public class TestAgentFactory
    {
        [AgentId("Greeter")]
        public IAgent Greeter()
        {
            // The agent registered under the id "Greeter" gets "Welcome" as its salutation instead
            // of the default "Hello".
            return new GreeterAgent { Salutation = "Welcome" };
        }
    }
}
