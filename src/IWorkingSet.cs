/*
 * Named values held per scope, plus a message board per scope. In WorkingSetV1 the AppDomain table
 * is static, so all instances in one AppDomain share it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Sage.Messaging;

namespace Sage.AOF
{
    public interface IWorkingSet : IComponent, IDisposable
    {
        bool Contains(string key);
        bool Contains(string key, WorkingSetScope scope);
        /// <summary>
        /// Adding a key that already exists in the scope throws ArgumentException.
        /// </summary>
        void AddValue(string key, object newValue, WorkingSetScope scope);
        void AddValue(string key, object newValue);
        /// <summary>
        /// Updates an existing key in the scope, otherwise adds it.
        /// </summary>
        void SetValue(string key, object newValue, WorkingSetScope scope);
        void SetValue(string key, object newValue);
        /// <summary>
        /// WorkingSetV1 throws ArgumentException on a missing key and returns the replaced value.
        /// </summary>
        object UpdateValue(string key, object newValue);
        object UpdateValue(string key, object newValue, WorkingSetScope scope);
        object RemoveValue(string key);
        object RemoveValue(string key, WorkingSetScope scope);
        /// <summary>
        /// Without a scope, WorkingSetV1 looks in Local first, then AppDomain.
        /// </summary>
        object GetValue(string key);
        object GetValue(string key, WorkingSetScope scope);
        Hashtable ExportValues(string[] keys);
        void ImportValues(Hashtable values);
        void Clear(WorkingSetScope scope);
        void ClearAll();
        IMessageBoard MessageBoard(WorkingSetScope scope);
    }
}
