/*
 * Runs a greeting agent end to end against the library. It reads Customer from a task session and
 * writes Greeting, and a private method with the target signature answers the Welcome message.
 * Main activates the agent on a session and sends Welcome through that session. It then
 * round-trips a composite holding a customised agent through AgentSerializer and runs the copy on
 * a second session. Last, it activates an agent on an empty session to show how a failure reports
 * itself.
 */
using System;
using Sage.AOF;
using Sage.Messaging;

namespace Example
{
    // Reads Customer from the working set, writes Greeting, and answers the Welcome message.
    [AgentInput("Customer", "System.String")]
    [AgentOutput("Greeting", "System.String")]
    [AgentTargets("Welcome")]
    public class GreetingAgent : Agent
    {
        public string Salutation { get; set; } = "Hello";

        protected override void OnActivate()
        {
            // With Customer set to "Ann" and the default salutation, Greeting becomes "Hello,
            // Ann!".
            workingSet.SetValue("Greeting", Salutation + ", " + workingSet.GetValue("Customer") + "!");
        }

        /// <summary>
        /// The two parameters, a descriptor reader and then the argument, are the shape AgentTests
        /// expects a target method to take.
        /// </summary>
        private string Welcome(IMessageTypeDescriptorReader reader, object argument)
        {
            return "<Success Id='Welcome'><ReturnParam Name='Reply'>" + Salutation + " and welcome, " + argument + "</ReturnParam></Success>";
        }
    }

    public static class Program
    {
        public static void Main()
        {
            TaskSession session = new TaskSession();
            session.AddValue("Customer", "Ann");
            GreetingAgent agent = new GreetingAgent();
            agent.Activate(session);
            Console.WriteLine("Agent output:        " + session.GetValue("Greeting"));

            // MessageResponseCollection parses the answer and collects its Success elements so
            // they can be found by Id.
            MessageResponseCollection reply = new MessageResponseCollection(session.SendMessage("Welcome", "Bob"));
            // Find gives null when no matching Success or ReturnParam came back, so this line
            // needs the agent's Welcome target to have answered.
            Console.WriteLine("Target reply:        " + reply.Successes.Find("Welcome").ReturnParams.Find("Reply").Value);
            // AgentTests shows that disposing an agent takes its targets off the board.
            agent.Dispose();

            CompositeAgent composite = new CompositeAgent();
            composite.AddAgent(new GreetingAgent { Salutation = "Good morning" });
            IAgent copy = AgentSerializer.Deserialize(AgentSerializer.Serialize(composite));
            TaskSession other = new TaskSession();
            other.AddValue("Customer", "Cid");
            copy.Activate(other);
            Console.WriteLine("Round-tripped agent: " + other.GetValue("Greeting"));
            ((IDisposable)copy).Dispose();

            try
            {
                // The fresh session has no Customer value, so input validation fails.
                new GreetingAgent().Activate(new TaskSession());
            }
            catch (Exception error)
            {
                // The outer message names the failing step and the agent, and the inner exception
                // carries the cause, as AgentTests expects.
                Console.WriteLine("Caught failure:      " + error.Message + " " + error.InnerException.Message);
            }
        }
    }
}
