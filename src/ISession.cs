using Sage.AOF;

namespace Sage.AOF
{
    /// <summary>
    /// Use this interface to set and get the string, where the string is secured across AppDomains, e.g. passwords and passcodes
    /// </summary>
    public interface ISession
    {
        /// <summary>
        /// Use this method to set a value, where the value is used to track use of an enterprise suite license
        /// </summary>
        /// <param name="name">The key that the system will use to get/set a value</param>
        /// <param name="value">The value to store, such as a passcode, salt or password</param>
        void SetSecuredString(string name, string value);
        /// <summary>
        /// Use this method to get a value, where the value is used to track use of an enterprise suite license
        /// </summary>
        /// <param name="name">The key that the system will use to get/set a value</param>
        /// <returns>The value to store, such as a passcode, salt, or password</returns>
        string GetSecuredString(string name);

        /// <summary>
        /// Use this method to securely store non-secured strings, e.g. configuration settings.
        /// </summary>
        /// <param name="name">The key that the system will use to get/set a value</param>
        /// <param name="value">The string to store</param>
        void SetString(string name, string value);
        /// <summary>
        /// Use this method to securely get non-secured strings, e.g. configuration settings.
        /// </summary>
        /// <param name="name">The key that the system will use to get/set a value</param>
        /// <returns>The string to retrieve</returns>
        string GetString(string name);

        /// <summary>
        /// Use this method to set a value, where the value is an object.
        /// </summary>
        /// <param name="name">The key that the system will use to get/set a value</param>
        /// <param name="value">The value to store, such as a passcode, salt or password</param>
        void SetObject(string name, object value);
        /// <summary>
        /// Use this method to get a value, where the value is an object.
        /// </summary>
        /// <param name="name">The key that the system will use to get/set a value</param>
        /// <returns>The value to store, such as a passcode, salt, or password</returns>
        object GetObject(string name);
    }
}
