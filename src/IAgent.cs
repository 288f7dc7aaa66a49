/*
 * Agents run against a WorkingSet, raising events around activation and on error.
 */
using Sage.AOF;

namespace Sage.AOF
{
    public interface IAgent
	{      
		void Activate(WorkingSet workingSet);
		event ActivatingAgentEventHandler Activating;
		event AgentActivatedEventHandler Activated;
		event OnActivateErrorEventHandler ActivationError;
	}
}
