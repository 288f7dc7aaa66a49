namespace Sage.AOF
{
    /// <summary>
    /// The AOF should call this method after constructing the object
    /// </summary>
    public interface IRequireLicensing
    {
        /// <summary>
        /// Applies the licenses.
        /// </summary>
        /// <param name="licenses">The licenses.</param>
        /// <returns></returns>
        bool ApplyLicenses(string[] licenses);
    }
}
