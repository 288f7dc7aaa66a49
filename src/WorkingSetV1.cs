using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Remoting;
using System.Threading;
using Sage.Diagnostics;
using Sage.Messaging;

namespace Sage.AOF
{
	/// <summary>
	/// Holds named values in the Local and AppDomain scopes.
	/// </summary>
	public class WorkingSetV1 : MarshalByRefObject, IWorkingSet
	{
		# region Data Members

		/// <summary>
		/// Shared by every instance in the application domain; it also serves as the lock object
		/// for all code that must see the two tables consistently.
		/// </summary>
		private static readonly Hashtable _AppDomainValues = new Hashtable();
		/// <summary>
		/// Per-instance table; only some reads and writes of it take the static lock, so concurrent
		/// use of one instance is not fully serialized.
		/// </summary>
		private readonly Hashtable _localValues = new Hashtable();
		private IMessageBoard _localMessageBoard;
		/// <summary>
		/// Static, so all instances share one AppDomain message board once it has been created.
		/// </summary>
		private static IMessageBoard _appDomainMessageBoard;
		private ISite _site;
		
		#endregion

		# region Public Methods

		/// <summary>
		/// Constructor.
		/// </summary>
		public WorkingSetV1()
		{
		}

		/// <summary>
		/// Determines if the key exists in the Local or AppDomain scope.
		/// If you want to check in a specific scope, use the 
		/// overloaded version of this method.
		/// </summary>
		/// <param name="key"></param>
		public bool Contains(string key)
		{
			ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");

			var exists = false;
			lock (_AppDomainValues)
			{
				// Local is checked first, but the result is only whether the key exists in either
				// scope.
				exists = _localValues.Contains(key) || _AppDomainValues.Contains(key);
			}
			return exists;
		}

		/// <summary>
		/// Determines if the key exists in a specific scope i.e Local or AppDomain scope.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="scope"></param>
		public bool Contains(string key, WorkingSetScope scope)
		{
			ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");
			ValidateScope(scope);

			var exists = false;
			if (scope == WorkingSetScope.Local)
			{
				exists = _localValues.Contains(key);
			}
			else
			{
				lock (_AppDomainValues)
				{
					exists = _AppDomainValues.Contains(key);
				}
			}
			return exists;
		}

		/// <summary>
		/// Adds a value to the working set at a specific scope.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="newValue"></param>
		/// <param name="scope"></param>
		/// <exception cref="ArgumentException">
		/// Thrown when there is an attempt to set a transparent proxy as value.
		/// Thrown when the client tries to insert the key into WorkingSetScope.Machine Level.
		/// </exception>
		public void AddValue(string key, object newValue, WorkingSetScope scope)
		{
			// The check and the add run under one lock so two callers cannot both pass the
			// ContainsKey test for the same key.
			lock (_AppDomainValues)
			{
				// Machine scope picks the AppDomain table here; ValidateScope below rejects it
				// before anything is added.
				Hashtable list = scope == WorkingSetScope.Local ? _localValues : _AppDomainValues;
				// An existing key goes to ValidateInsertParameters, which reports the duplicate (or
				// the Machine scope) instead of dropping the new value.
				if (!list.ContainsKey(key))
				{
					ValidateInsertParameters(key, newValue, scope);
					MakeSureTheValueIsNotATrasparentProxy(newValue);
					ValidateScope(scope);
					list.Add(key, newValue);
				}
				else
				{
					ValidateInsertParameters(key, newValue, scope);
				}
			}
		}

		/// <summary>
		/// Adds the value in the Local WorkingSetScope
		/// </summary>
		/// <param name="key"></param>
		/// <param name="newValue"></param>
		/// <exception cref="ArgumentException">
		/// Thrown when there is an attempt to set a transparent proxy as value.
		/// </exception>
		public void AddValue(string key, object newValue)
		{
			AddValue(key, newValue, WorkingSetScope.Local);
		}

		/// <summary>
		/// Sets the value in the working set at a specific scope.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="newValue"></param>
		/// <param name="scope"></param>
		public void SetValue(string key, object newValue, WorkingSetScope scope)
		{
			// Contains and the write run under one lock, so no other caller can add or remove the
			// key between them.
			lock (_AppDomainValues)
			{
				if (Contains(key, scope))
				{
					UpdateValue(key, newValue, scope);
				}
				else
				{
					AddValue(key, newValue, scope);
				}
			}
		}

		/// <summary>
		/// Updates the value where the key exists, otherwise adds it in Local WorkingSetScope.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="newValue"></param>
		public void SetValue(string key, object newValue)
		{
			// Updates whichever scope holds the key, Local first; a new key always goes to Local.
			lock (_AppDomainValues)
			{
				if (Contains(key))
				{
					UpdateValue(key, newValue);
				}
				else
				{
					AddValue(key, newValue);
				}
			}
		}

		/// <summary>
		/// Updates the existing value of a given key in the Local and then AppDomain scope.
		/// If the key is in the AppDomain scope at a 
		/// given scope then prefer using the overloaded method that accepts the scope 
		/// as parameter.
		/// </summary>
		/// <exception cref="ArgumentException">
		/// Thrown when the key does not exist.
		/// Thrown when there is an attempt to set a transparent proxy as value.
		/// </exception>
		/// <param name="key"></param>
		/// <param name="newValue"></param>
		public object UpdateValue(string key, object newValue)
		{
			return InternalUpdateValue(key, newValue, null);
		}

		/// <summary>
		/// Updates the existing value of a given key in the given working set scope.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="newValue"></param>
		/// <param name="scope"></param>
		/// <exception cref="ArgumentException">
		/// Thrown when the key does not exist.
		/// Thrown when there is an attempt to set a transparent proxy as value.
		/// Thrown when the client attempts to update key in the WorkingSetScope.MachineLevel.
		/// </exception>
		public object UpdateValue(string key, object newValue, WorkingSetScope scope)
		{
			return InternalUpdateValue(key, newValue, GetList(scope));
		}
		
		/// <summary>
		/// Removes the value from the Local scope, or from the AppDomain scope
		/// when the key is not in the Local scope.
		/// </summary>
		/// <exception cref="ArgumentException">
		/// Thrown when the key does not exist.
		/// </exception>
		/// <param name="key"></param>
		public object RemoveValue(string key)
		{
			return InternalRemoveValue(key, null);
		}
		
		/// <summary>
		/// Removes the value for the key from the given scope.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="scope"></param>
		/// <exception cref="ArgumentException">
		/// Thrown when the key does not exist.
		/// Thrown when the user attempts to access the WorkingSetScope.Machine Scope.
		/// </exception>
		public object RemoveValue(string key, WorkingSetScope scope)
		{
			return InternalRemoveValue(key, GetList(scope));
		}
		
		/// <summary>
		/// Returns the value of the key in the WorkingSetScope.Local or WorkingSetScope.AppDomain.
		/// </summary>
		/// <param name="key"></param>
		/// <exception cref="ArgumentException">
		/// Thrown when the key does not exist.
		/// </exception>
		/// <returns></returns>
		public object GetValue(string key)
		{
			return InternalGetValue(key, null);
		}
		
		/// <summary>
		/// Returns the value for the key in the given scope.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="scope"></param>
		/// <exception cref="ArgumentException">
		/// Thrown when the key does not exist.
		/// Thrown when the client attempts to access a key in the WorkingSetScope.MachineLevel.
		/// </exception>
		/// <returns></returns>
		public object GetValue(string key, WorkingSetScope scope)
		{
			return InternalGetValue(key, GetList(scope));
		}

		/// <summary>
		/// Looks up each key in Local then AppDomain and copies references into a new table; an
		/// unknown key throws and nothing is returned.
		/// </summary>
		public Hashtable ExportValues(string[] keys)
		{
			ArgumentValidator.ValidateNonNullReference(keys, "keys", "WorkingSet");
			
			var returnValue = new Hashtable();

			foreach (var key in keys)
			{
				if (!Contains(key))
				{
					var exceptionMessage =
						string.Format(Thread.CurrentThread.CurrentCulture, "Invalid export request. The key: {0} does not exxist in the WorkingSet", key);
					EventLogger.WriteMessage(GetType().Name, exceptionMessage, MessageType.Error);
					throw new ArgumentException(exceptionMessage, "keys");
				}
				// A duplicate key in the array makes Hashtable.Add throw.
				returnValue.Add(key, GetValue(key));
			}
			return returnValue;
		}

		/// <summary>
		/// Every imported key lands in the Local scope, even if it came from the AppDomain scope on
		/// export.
		/// </summary>
		public void ImportValues(Hashtable values)
		{
			ArgumentValidator.ValidateNonNullReference(values, "values", "WorkingSet");

			// Non-string keys in the table make this cast throw.
			foreach (string key in values.Keys)
			{
				if (Contains(key, WorkingSetScope.Local))
				{
					UpdateValue(key, values[key], WorkingSetScope.Local);
				}
				else
				{
					AddValue(key, values[key], WorkingSetScope.Local);
				}
			}
		}

		/// <summary>
		/// Clears all the items from the given scope.
		/// </summary>
		/// <param name="scope"></param>
		public void Clear(WorkingSetScope scope)
		{
			ValidateScope(scope);
			if (scope == WorkingSetScope.Local)
			{
				_localValues.Clear();
			}
			else
			{
				lock (_AppDomainValues)
				{
					_AppDomainValues.Clear();
				}
			}
		}

		/// <summary>
		/// Clears all the items from all the scopes.
		/// </summary>
		public void ClearAll()
		{
			// The Local table is cleared outside the lock, then the shared table is cleared for
			// every instance in the domain.
			_localValues.Clear();
			lock (_AppDomainValues)
			{
				_AppDomainValues.Clear();
			}
		}

		/// <summary>
		/// Returns the MessageBoard at a specific scope.
		/// The Local and AppDomain message boards are created lazily
		/// when someone is ready to use them.
		/// </summary>
		/// <returns></returns>
		public IMessageBoard MessageBoard(WorkingSetScope scope)
		{
			IMessageBoard returnValue = null;

			if (scope == WorkingSetScope.Local)
			{
				// Lazy creation is not locked, so two threads may each make a board and one is
				// lost.
				if (_localMessageBoard == null)
				{
					_localMessageBoard = MessageBoardFactory.Make();
				}
				returnValue = _localMessageBoard;
			}
			else if (scope == WorkingSetScope.AppDomain)
			{
				lock (_AppDomainValues)
				{
					if (_appDomainMessageBoard == null)
					{
						_appDomainMessageBoard = MessageBoardFactory.Make();
					}
					returnValue = _appDomainMessageBoard;
				}
			}
			else
			{
				throw new InvalidOperationException(StringTable.GetString("MachineMessageboardNotSupported"));
			}

			return returnValue;
		}

		#endregion

		#region IComponent Members

		/// <summary>
		/// Event to notify when the working set gets disposed.
		/// </summary>
		public event EventHandler Disposed;

		/// <summary>
		/// Gets or sets the site this Working Set is associated with.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public ISite Site
		{
			get
			{
				return _site;
			}

			set
			{
				_site = value;
			}
		}

		/// <summary>
		/// Clears the Local scope and raises the Disposed event.
		/// </summary>
		public void Dispose()
		{
			// Only Local values are dropped; AppDomain values and both message boards stay alive.
			Clear(WorkingSetScope.Local);
			if (this.Disposed != null)
			{
				this.Disposed(this, new EventArgs());
			}
		}

		#endregion

		#region Private Methods

		private void ValidateInsertParameters(string key, object newValue, WorkingSetScope scope)
		{
			ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");
			ArgumentValidator.ValidateNonNullReference(newValue, "newValue", "WorkingSet");

			// Calls Contains, which locks the same object again; this works because Monitor locks
			// are reentrant.
			if (Contains(key, scope))
			{
				var exceptionMessage = string.Format(Thread.CurrentThread.CurrentCulture, StringTable.GetString("WorkingSetKeyExistsErrorFormat"), key);
				EventLogger.WriteMessage(GetType().Name, exceptionMessage, MessageType.Error);
				throw new ArgumentException(exceptionMessage, "key");
			}
		}

		private void ValidateScope(WorkingSetScope scope)
		{
			if (scope == WorkingSetScope.Machine)
			{
				var exceptionMessage = StringTable.GetString("MachineLevelScopeNotSupported");
				EventLogger.WriteMessage(GetType().Name, exceptionMessage, MessageType.Error);
				throw new ArgumentException(exceptionMessage, "scope");
			}
		}

		/// <summary>
		/// A transparent proxy is rejected, so only local objects are stored.
		/// </summary>
		private void MakeSureTheValueIsNotATrasparentProxy(object newValue)
		{
			if (RemotingServices.IsTransparentProxy(newValue))
			{
				var exceptionMessage = StringTable.GetString("WorkingSetTransparentProxyError");
				EventLogger.WriteMessage(GetType().Name, exceptionMessage, MessageType.Error);
				throw new ArgumentException(exceptionMessage, "newValue");
			}
		}

		private object InternalUpdateValue(string key, object newValue, Hashtable list)
		{
			ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");
			ArgumentValidator.ValidateNonNullReference(newValue, "newValue", "WorkingSet");

			MakeSureTheValueIsNotATrasparentProxy(newValue);
			
			lock (_AppDomainValues)
			{
				// A null table means no scope was given, so the key is looked up in Local then
				// AppDomain.
				if (list == null)
				{
					list = GetListWithKey(key);
				}
				else if (!list.Contains(key))
				{
					// A scope was given but lacks the key; clearing the table makes it fall through to
					// the not-found error.
					list = null;
				}

				if (list == null)
				{
					var exceptionMessage = string.Format(Thread.CurrentThread.CurrentCulture,
						"The key: {0}, does not exist in the WorkingSet", key);
					EventLogger.WriteMessage(GetType().Name, exceptionMessage, MessageType.Error);
					throw new ArgumentException(exceptionMessage, "key");
				}

				// The lookup and the write are under the lock, so no other caller changes the
				// shared table between them.
				var returnvalue = list[key];
				list[key] = newValue;
				return returnvalue;
			}
		}

		private object InternalRemoveValue(string key, Hashtable list)
		{
			ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");
			
			lock (_AppDomainValues)
			{
				if (list == null)
				{
					list = GetListWithKey(key);
				}
				else if (!list.Contains(key))
				{
					list = null;
				}

				if (list == null)
				{
					var exceptionMessage = string.Format(Thread.CurrentThread.CurrentCulture,
						"The key: {0}, does not exist in the WorkingSet", key);
					EventLogger.WriteMessage(GetType().Name, exceptionMessage, MessageType.Error);
					throw new ArgumentException(exceptionMessage, "key");
				}

				var returnValue = list[key];
				list.Remove(key);
				return returnValue;
			}
		}

		private object InternalGetValue(string key, Hashtable list)
		{
			ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");

			if (list == null)
			{
				list = GetListWithKey(key);
			}
			else if (!list.Contains(key))
			{
				list = null;
			}

			if (list == null)
			{
				var exceptionMessage = string.Format(Thread.CurrentThread.CurrentCulture,
					"The key: {0}, does not exist in the WorkingSet", key);
				EventLogger.WriteMessage(GetType().Name, exceptionMessage, MessageType.Error);
				throw new ArgumentException(exceptionMessage, "key");
			}

			return list[key];
		}

		/// <summary>
		/// Machine never reaches the branches below because ValidateScope throws first.
		/// </summary>
		private Hashtable GetList(WorkingSetScope scope)
		{
			ValidateScope(scope);
			Hashtable list = null;

			// ValidateScope handles when the client tries to pick the 
			// List for WorkingSetScope.Machine. It would throw ArgumentException.
			if (scope == WorkingSetScope.Local)
			{
				list = _localValues;
			}
			else if (scope == WorkingSetScope.AppDomain)
			{
				list = _AppDomainValues;
			}
			return list;
		}

		/// <summary>
		/// Returns null when neither scope holds the key; Local wins when both do.
		/// </summary>
		private Hashtable GetListWithKey(string key)
		{
			Hashtable returnValue = null;

			lock (_AppDomainValues)
			{
				if (_localValues.Contains(key))
				{
					returnValue = _localValues;
				}
				else if (_AppDomainValues.Contains(key))
				{
					returnValue = _AppDomainValues;
				}
			}

			return returnValue;
		}
		#endregion
	}
}
