/*
 * Checks the ways an agent can be obtained: a serializer round trip, a reflection factory, a
 * resource factory, and a provider that builds factories from XML lists in a folder. Each agent is
 * judged by running it through Greet on Name "Ann" and reading its output.
 */
using System;
using System.IO;
using Sage.AOF;
using Xunit;

namespace Tests
{
    public class FactoryTests
    {
        private static string Greet(IAgent agent)
        {
            WorkingSet set = new WorkingSet();
            set.AddValue("Name", "Ann");
            agent.Activate(set);
            // Echo is present only when an EchoAgent ran, as inside the composite, otherwise the
            // plain Greeting is returned.
            return (string)set.GetValue(set.Contains("Echo") ? "Echo" : "Greeting");
        }

        [Fact]
        public void AnAgentAndACompositeRoundTripThroughXml()
        {
            // The name holds an apostrophe, angle brackets and an ampersand, all characters XML
            // has to escape, so the round trip proves the escaping.
            CompositeAgent composite = new CompositeAgent { InstanceName = "Ann's <pipeline> & co" };
            composite.AddAgent(new GreeterAgent { Salutation = "Hi" });
            composite.AddAgent(new EchoAgent { Times = 3 });

            CompositeAgent copy = (CompositeAgent)AgentSerializer.Deserialize(AgentSerializer.Serialize(composite));

            Assert.Equal("Ann's <pipeline> & co", copy.InstanceName);
            Assert.Equal(new[] { typeof(GreeterAgent), typeof(EchoAgent) }, new[] { copy.SubAgents[0].GetType(), copy.SubAgents[1].GetType() });
            // Salutation "Hi" and Times 3 both survive, giving "Hi, Ann" three times.
            Assert.Equal("Hi, Ann Hi, Ann Hi, Ann", Greet(copy));
        }

        [Fact]
        public void ReflectionFactoryCallsTheAgentIdMethodOfTheCallersFactory()
        {
            ReflectionAgentFactory factory = new ReflectionAgentFactory();

            Assert.Equal("Welcome, Ann", Greet(factory.GetAgent("Greeter")));
            // An unknown id gives null rather than an exception.
            Assert.Null(factory.GetAgent("Unknown"));
        }

        [Fact]
        public void ResourceFactoryDeserializesTheAgentInTheResource()
        {
            // "Tests.Agents" is the resource base name inside the test assembly; the agent stored
            // there greets with "Good day".
            ResourceAgentFactory factory = new ResourceAgentFactory("Tests.Agents", typeof(FactoryTests).Assembly);

            Assert.Equal("Good day, Ann", Greet(factory.GetAgent("Greeter")));
        }

        [Fact]
        public void ProviderCreatesTheFactoriesListedInAFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            try
            {
                // The folder of the library assembly becomes the Codebase of the Resource entry.
                string library = Path.GetDirectoryName(typeof(Agent).Assembly.Location);
                // This file's root is AgentFactories itself, and Broken names a type that does not
                // exist.
                File.WriteAllText(Path.Combine(folder, "reflection.xml"),
                    "<AgentFactories><AgentFactory Name='Reflection' Assembly='Library' Type='Sage.AOF.ReflectionAgentFactory' />" +
                    "<AgentFactory Name='Broken' Assembly='Library' Type='Sage.AOF.Nothing' /></AgentFactories>");
                // Here the list sits below another root element, so the provider must find it at
                // either depth.
                File.WriteAllText(Path.Combine(folder, "resource.xml"),
                    "<Root><AgentFactories><AgentFactory Name='Resource' Assembly='Library' Type='Sage.AOF.ResourceAgentFactory' Codebase='"
                    + library + "' /></AgentFactories></Root>");
                File.WriteAllText(Path.Combine(folder, "notes.txt"), "<AgentFactories><AgentFactory Name='Ignored' /></AgentFactories>");
                AgentFactoryProvider provider = new AgentFactoryProvider(folder);

                Assert.IsType<ReflectionAgentFactory>(provider.GetFactory("Reflection"));
                Assert.IsType<ResourceAgentFactory>(provider.GetFactory("Resource"));
                // The .txt file is not read, so its entry is unknown.
                Assert.Null(provider.GetFactory("Ignored"));
                Assert.Throws<TypeLoadException>(() => provider.GetFactory("Broken"));
            }
            finally
            {
                // The temporary folder is removed even when an assertion fails.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ProviderThrowsForAMissingFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // The message must contain the folder path.
            DirectoryNotFoundException error = Assert.Throws<DirectoryNotFoundException>(() => new AgentFactoryProvider(folder).GetFactory("Any"));
            Assert.Contains(folder, error.Message);
        }
    }
}
