using System.Collections;

namespace Sage.AOF
{
    /// <summary>
    /// An interface to express objects that may be invoked at a somewhere - it could
    /// be in the local process, or in the middle tier, for example
    /// </summary>
    public interface IService
    {
        /// <summary>
        /// The command name selects the operation to run.
        /// </summary>
        void Execute(string command);
        void Execute(string command, Hashtable inputParameters);
        /// <summary>
        /// The output parameter names decide which keys are expected in the returned table.
        /// </summary>
        Hashtable ExecuteAndReturn(string command, string[] outputParameters);
        Hashtable ExecuteAndReturn(string command, Hashtable inputParameters, string[] outputParameters);
    }
}
