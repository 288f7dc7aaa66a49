using Sage.AOF;

namespace Sage.AOF
{
    /// <summary>
    /// Raised when activation fails.
    /// </summary>
    public delegate void OnActivateErrorEventHandler(object sender, OnAgentErrorEventArgs e);
}
