/*
 * Declares supported activation contexts and binds to an agent within one.
 */
using Sage.AOF;

namespace Sage.AOF
{
    public interface IContextBoundAgent
		{
			bool CanBindToContext(ActivationContext context);
			void BindToAgentContext(IAgent agent, ActivationContext context);
		}
}
