/*
 * Maps a string agent id to an IAgent instance.
 */
using Sage.AOF;

namespace Sage.AOF
{
    public interface IAgentFactory
	{
		IAgent GetAgent(string agentId);
	}
}
