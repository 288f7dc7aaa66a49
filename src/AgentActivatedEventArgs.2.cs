using Sage.AOF;

namespace Sage.AOF
{
    /// <summary>
    /// Raised after an agent has activated.
    /// </summary>
    public delegate void AgentActivatedEventHandler(object sender, AgentActivatedEventArgs e);
}
