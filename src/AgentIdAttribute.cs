using System;

namespace Sage.AOF
{
	/// <summary>
	/// Names the public agent method.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class AgentIdAttribute : Attribute
	{
		private string _agentId;

		/// <summary>
		/// Initializes an instance of <see cref="Sage.AOF.AgentIdAttribute"/>.
		/// </summary>
		/// <param name="agentId">
		/// Contains the public name of the agent method.
		/// </param>
		public AgentIdAttribute(string agentId)
		{
			// Stored as given; null and empty values are accepted without checks.
			_agentId = agentId;
		}

		/// <summary>
		/// Gets the name of the agent method.
		/// </summary>
		public string AgentId
		{
			get { return _agentId; }
		}
	}
}
