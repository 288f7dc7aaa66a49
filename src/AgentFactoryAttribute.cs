using System;

namespace Sage.AOF
{
	/// <summary>
	/// Use AgentFactory to mark one IAgentFactory within an assembly to use when the host needs
	/// to create an agents for a suite.
	/// Most AgentLibraries will only have one IAgentFactory and therefor can tag the AgentLibrary
	/// attribute with AgentFactory.
	/// However, if more than one IAgentFactory is in an assembly only one can be configured to 
	/// create agents.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AgentFactoryAttribute : System.Attribute
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Sage.AOF.AgentFactoryAttribute"/> class.
		/// </summary>
		public AgentFactoryAttribute() : base()
		{
		}
	}
}
