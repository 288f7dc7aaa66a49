using Sage.AOF;

namespace Sage.AOF
{
    /// <summary>
    /// Raised before an agent activates.
    /// </summary>
    public delegate void ActivatingAgentEventHandler(object sender, ActivatingAgentEventArgs e);
}
