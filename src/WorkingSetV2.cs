using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Sage.Diagnostics;
using Sage.Messaging;

namespace Sage.AOF
{
	#region WorkingSet - V2
	/// <summary>
	/// Key/value store with two scopes. Local values belong to this instance only. AppDomain values
	/// sit in one static table shared by every instance in the application domain. Machine scope is
	/// rejected by every scoped method. Unscoped reads, updates and removes look in Local first and
	/// then in AppDomain, so a local key shadows an AppDomain key of the same name.
	/// </summary>
	public class WorkingSetV2: MarshalByRefObject, IWorkingSet, IComponent, IDisposable
	{
		#region private members

		/// <summary>
		/// Created once in the static constructor and shared by all instances. It also serves as
		/// the lock object around operations that touch both tables.
		/// </summary>
		private static readonly Hashtable _AppDomainValues;
		private readonly Hashtable _localValues = new Hashtable();

		#endregion

		#region private static members

		/// <summary>
		/// Created lazily on the first MessageBoard(Local) call and kept for the life of this
		/// instance.
		/// </summary>
		private IMessageBoard _localMessageBoard;
		/// <summary>
		/// Static, so every instance that asks for an AppDomain board gets the same board.
		/// </summary>
		private static IMessageBoard _appDomainMessageBoard;
		#endregion

		#region static constructor

		static WorkingSetV2()
		{
			AppDomain currentDomain = AppDomain.CurrentDomain;
			ValreVioEventSource.Log.StaticConstructor_Enter(currentDomain);
			_AppDomainValues = new Hashtable();
			ValreVioEventSource.Log.StaticConstructor_Exit(currentDomain);
		}

		#endregion

		#region public constructors
		/// <summary>
		/// Constructs a new instance of <see cref="WorkingSetV2" />.
		/// </summary>
		public WorkingSetV2()
		{
			ValreVioEventSource.Log.Constructor_Enter(this);
			ValreVioEventSource.Log.Constructor_Exit(this);
		}
		#endregion

		#region public methods

		/// <summary>
		/// Determines whether this WorkingSet contains the specified key.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns><see langword="true"/>if this WorkingSet contains the specified key; otherwise, <see langword="false"/>.</returns>
		public bool Contains(string key)
		{
			ValreVioEventSource.Log.Contains_Enter(this, key);

			bool retVal = false;

			try
			{
				// An empty or invalid key is logged in the catch block below and not rethrown, so
				// this overload returns false instead of throwing.
				ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");

				lock (_AppDomainValues)
				{
					// NO INFO HERE because it is too verbose and interferes with the readability of the log
					retVal = (_localValues.Contains(key) || _AppDomainValues.Contains(key));
				}

			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.Contains_Exception(this, key, e);
			}

			ValreVioEventSource.Log.Contains_Exit(this, key, retVal);
			return retVal;
		}

		/// <summary>
		/// Determines whether this WorkingSet contains the specified key within the specified scope.
		/// </summary>
		/// <param name="key">Specify the key</param>
		/// <param name="scope">The scope in which to search the WorkingSet</param>
		/// <returns><see langword="true"/>if this WorkingSet contains the specified key within the specified scope; otherwise, <see langword="false"/>.</returns>
		public bool Contains(string key, WorkingSetScope scope)
		{
			ValreVioEventSource.Log.ContainsInScope_Enter(this, key, scope);

			bool retVal = false;
			
			try
			{
				ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");
				// Machine scope throws an ArgumentException here, and unlike the unscoped overload
				// this one rethrows it.
				ValidateScope(scope);

				if (scope == WorkingSetScope.Local)
				{
					// NO INFO HERE because it is too verbose and interferes with the readability of the log
					retVal = _localValues.Contains(key);
				}
				else
				{
					lock (_AppDomainValues)
					{
						// NO INFO HERE because it is too verbose and interferes with the readability of the log
						retVal = _AppDomainValues.Contains(key);
					}						
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.ContainsInScope_Exception(this, key, scope, e);
				throw;
			}

			ValreVioEventSource.Log.ContainsInScope_Exit(this, key, scope, retVal);
			return retVal;
		}

		/// <summary>
		/// Adds the provided value to the WorkingSet at the provided scope, with the provided key.
		/// </summary>
		/// <remarks>
		/// If the provided key already exists with the provided scope, the add will fail.
		/// For a more forgiving implementation, consider using <see cref="SetValue(string, object, WorkingSetScope)"/>.
		/// </remarks>
		/// <param name="key">The key to use for retrieval</param>
		/// <param name="newValue">The value the key represents</param>
		/// <param name="scope">The scope to add the value to</param>
		/// <exception cref="ArgumentException">If the provided key is already in the hashtable indicated by the provided scope.</exception>
		public void AddValue(string key, object newValue, WorkingSetScope scope)
		{
			ValreVioEventSource.Log.AddValueInScope_Enter(this, key, newValue, scope);

			try
			{
				lock (_AppDomainValues)
				{
					// Any scope other than Local selects the AppDomain table, Machine included.
					// Machine is then rejected by the validation below before anything is stored.
					Hashtable list = (scope == WorkingSetScope.Local) ? _localValues : _AppDomainValues;

					// A null key makes Hashtable.ContainsKey throw ArgumentNullException before
					// the key validation below runs. If the key already exists, the stored value
					// is left unchanged, and ValidateInsertParameters reports the duplicate (or
					// the Machine scope) with ArgumentException.
					if (!list.ContainsKey(key))
					{
						// Rejects an empty key and a null value, so a stored value is never null.
						// It repeats the presence check and throws ArgumentException if the key is
						// present.
						ValidateInsertParameters(key, newValue, scope);
						// Transparent proxies, which are remoting references to objects in another
						// context, are refused as stored values.
						MakeSureTheValueIsNotATrasparentProxy(newValue);
						ValidateScope(scope);
						list.Add(key, newValue);
					}
					else
					{
						ValreVioEventSource.Log.AddValueInScope_Info(
							this, key, newValue, scope, "value not added");
						ValidateInsertParameters(key, newValue, scope);
					}
					
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.AddValueInScope_Exception(this, key, newValue, scope, e);
				throw;
			}
			
			ValreVioEventSource.Log.AddValueInScope_Exit(this, key, newValue, scope);
		}

		/// <summary>
		/// Adds the provided value to the WorkingSet at local scope, with the provided key.
		/// </summary>
		/// <remarks>
		/// If the provided key already exists with the provided scope, the add will fail.
		/// For a more forgiving implementation, consider using <see cref="SetValue(string, object)"/>.
		/// This is a convenience wrapper for <see cref="AddValue(string, object, WorkingSetScope)"/>.
		/// </remarks>
		/// <param name="key">The key to use for retrieval</param>
		/// <param name="newValue">The value the key represents</param>
		/// <exception cref="ArgumentException">If the provided key is already in the hashtable indicated by the provided scope.</exception>
		public void AddValue(string key, object newValue)
		{
			ValreVioEventSource.Log.AddValue_Enter(this, key, newValue);

			try
			{
				ValreVioEventSource.Log.AddValue_Info(this, key, newValue,
					"AddValue(string, object) invoking AddValue(string, object, WorkingSetScope) with WorkingSetScope.Local");

				AddValue(key, newValue, WorkingSetScope.Local);

			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.AddValue_Exception(this, key, newValue, e);
				throw;
			}
			
			ValreVioEventSource.Log.AddValue_Exit(this, key, newValue);
		}

		/// <summary>
		/// Adds the provided value to the WorkingSet, or updates it if it already exists.
		/// </summary>
		/// <remarks>This method is a forgiving method that may be used to add a value that may
		/// or may not already exist in the WorkingSet for its requested scope.
		/// </remarks>
		/// <param name="key">The key to execute the set operation with</param>
		/// <param name="newValue">The value to add to the WorkingSet at Local scope</param>
		/// <param name="scope">The scope to attempt the set operation in</param>
		public void SetValue(string key, object newValue, WorkingSetScope scope)
		{
			ValreVioEventSource.Log.SetValueInScope_Enter(this, key, newValue, scope);

			try
			{
				ValreVioEventSource.Log.SetValueInScope_Info(this, key, newValue, scope,
					"SetValue is checking for key, then updating or adding under the lock");

				// Checks the requested scope only. If the key exists it is replaced, otherwise it
				// is added to that same scope.
				lock (_AppDomainValues)
				{
					if (Contains(key, scope))
					{
						ValreVioEventSource.Log.SetValueInScope_Info(this, key, newValue, scope,
							"updating the value because scope contains the key");

						UpdateValue(key, newValue, scope);
					}
					else
					{
						ValreVioEventSource.Log.SetValueInScope_Info(this, key, newValue, scope,
							"adding the value because scope does not contain the key");
					
						AddValue(key, newValue, scope);
					}
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.SetValueInScope_Exception(this, key, newValue, scope, e);
				throw;
			}
			
			ValreVioEventSource.Log.SetValueInScope_Exit(this, key, newValue, scope);
		}

		/// <summary>
		/// Adds the provided value to the WorkingSet, or updates it if it already exists.
		/// </summary>
		/// <remarks>This method is a forgiving method that may be used to add a value that may
		/// or may not already exist in the WorkingSet. This is a convenience wrapper for
		/// <see cref="SetValue(string, object, WorkingSetScope)"/>.
		/// </remarks>
		/// <param name="key">The key for the value provided</param>
		/// <param name="newValue">The value to add</param>
		public void SetValue(string key, object newValue)
		{
			ValreVioEventSource.Log.SetValue_Enter(this, key, newValue);

			try
			{
				ValreVioEventSource.Log.SetValue_Info(this, key, newValue,
					"SetValue is checking for key, then updating or adding under the lock");

				// Contains(key) searches both scopes. If the key exists only in AppDomain, the
				// AppDomain value is replaced. If it exists in neither scope, the value is added
				// to Local.
				lock (_AppDomainValues)
				{
					if (Contains(key))
					{
						ValreVioEventSource.Log.SetValue_Info(this, key, newValue,
							"updating the value because WorkingSet contains the key");

						UpdateValue(key, newValue);
					}
					else
					{
						ValreVioEventSource.Log.SetValue_Info(this, key, newValue,
							"adding the value because WorkingSet does not contain the key");

						AddValue(key, newValue);
					}
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.SetValue_Exception(this, key, newValue, e);
				throw;
			}

			ValreVioEventSource.Log.SetValue_Exit(this, key, newValue);
		}

		/// <summary>
		/// Replaces the value represented by the provided key, and returns the replaced value.
		/// </summary>
		/// <remarks>
		/// This method searches for the provided key at its scope;
		/// if not found, it searches at the next defined scope.
		/// This is protected operation, and further scopes are not included in the search.
		/// At the end of the search, the first available value is replaced and returned.
		/// If the key is not found, an exception is thrown on behalf of the caller.
		/// </remarks>
		/// <exception cref="System.ArgumentException">If the provided key is not found.</exception>
		/// <param name="key">The unique identifier for the value.</param>
		/// <param name="newValue">The value to be added to the WorkingSet.</param>
		/// <returns>The value that was originally contained in the provided key.</returns>
		/// <seealso cref="RemoveValue(string)"/>
		public Object UpdateValue(string key, object newValue)
		{
			ValreVioEventSource.Log.UpdateValue_Enter(this, key, newValue);

			object retVal;
			
			try
			{
				// A null table tells InternalUpdateValue to search Local first and then AppDomain.
				retVal = InternalUpdateValue(key, newValue, null);
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.UpdateValue_Exception(this, key, newValue, e);				
				throw;
			}
			
			ValreVioEventSource.Log.UpdateValue_Exit(this, key, newValue, retVal);
			return retVal;
		}

		/// <summary>
		/// Replaces the value designated by the provided key and scope, and returns the replaced value.
		/// </summary>
		/// <remarks>
		/// This method searches for the provided key at the indicated scope,
		/// If the key is not found, an exception is thrown on behalf of the caller.
		/// </remarks>
		/// <exception cref="System.ArgumentException">If the provided key is not found.</exception>
		/// <param name="key">The unique identifier for the value to be replaced.</param>
		/// <param name="newValue">The value to replace the value contained by the provided key.</param>
		/// <param name="scope">The scope in which to search for the provided key.</param>
		/// <returns>The value that was originally contained in the provided key.</returns>
		/// <seealso cref="RemoveValue(string, WorkingSetScope)"/>
		public Object UpdateValue(string key, object newValue, WorkingSetScope scope)
		{
			ValreVioEventSource.Log.UpdateValueInScope_Enter(this, key, newValue, scope);

			object retVal;
			
			try
			{
				// GetList throws for Machine scope, so InternalUpdateValue always receives a
				// non-null table from this path.
				Hashtable list = GetList(scope);
				
				retVal = InternalUpdateValue(key, newValue, list);
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.UpdateValueInScope_Exception(this, key, newValue, scope, e);				
				throw;
			}
			
			ValreVioEventSource.Log.UpdateValueInScope_Exit(this, key, newValue, scope, retVal);
			return retVal;
		}

		/// <summary>
		/// Removes a value designated by the provided key from the WorkingSet.
		/// </summary>
		/// <remarks>
		/// This method searches for the provided key at its scope;
		/// if not found, it searches at the next defined scope.
		/// This is a protected operation, and further scopes are not included in the search.
		/// At the end of the search, the first available value is removed and returned.
		/// If the key is not found, an exception is thrown on behalf of the caller.
		/// </remarks>
		/// <exception cref="System.ArgumentException">If the provided key is not found.</exception>
		/// <param name="key">The unique identifier for the value to be removed.</param>
		/// <returns>The value that contained in the provided key.</returns>
		/// <seealso cref="UpdateValue(string, object)"/>
		public Object RemoveValue(string key)
		{
			ValreVioEventSource.Log.RemoveValue_Enter(this, key);

			object retVal;
			
			try
			{
				retVal = InternalRemoveValue(key, null);
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.RemoveValue_Exception(this, key, e);				
				throw;
			}
			
			ValreVioEventSource.Log.RemoveValue_Exit(this, key, retVal);
			return retVal;
		}

		/// <summary>
		/// Removes the value designated by the provided key and scope from the WorkingSet.
		/// </summary>
		/// <remarks>
		/// This method searches for the provided key at the indicated scope,
		/// If the key is not found, an exception is thrown on behalf of the caller.
		/// </remarks>
		/// <exception cref="System.ArgumentException">If the provided key is not found.</exception>
		/// <param name="key">The unique identifier for the value.</param>
		/// <param name="scope">The scope in which to search for the provided key.</param>
		/// <returns>The value removed.</returns>
		/// <seealso cref="UpdateValue(string, object, WorkingSetScope)"/>
		public Object RemoveValue(string key, WorkingSetScope scope)
		{
			ValreVioEventSource.Log.RemoveValueInScope_Enter(this, key, scope);

			object retVal;
			
			try
			{
				// For Machine scope, GetList throws before anything is removed.
				retVal = InternalRemoveValue(key, GetList(scope));
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.RemoveValueInScope_Exception(this, key, scope, e);				
				throw;
			}
			
			ValreVioEventSource.Log.RemoveValueInScope_Exit(this, key, scope, retVal);
			return retVal;
		}

		/// <summary>
		/// Returns the value designated by the provided key in the WorkingSet.
		/// </summary>
		/// <remarks>
		/// This method searches for the provided key at its scope;
		/// if not found, it searches at the next defined scope.
		/// This is a protected operation, and further scopes are not included in the search.
		/// At the end of the search, the first available key-value is returned.
		/// If the key is not found, an exception is thrown on behalf of the caller.
		/// </remarks>
		/// <exception cref="System.ArgumentException">If the provided key is not found.</exception>
		/// <param name="key">The unique identifier for the value.</param>
		/// <returns>The value contained by the provided key.</returns>
		public Object GetValue(string key)
		{
			ValreVioEventSource.Log.GetValue_Enter(this, key);

			object retVal;
			
			try
			{
				retVal = InternalGetValue(key, null);
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.GetValue_Exception(this, key, e);				
				throw;
			}
			
			ValreVioEventSource.Log.GetValue_Exit(this, key, retVal);
			return retVal;
		}

		/// <summary>
		/// Returns the value designated by the provided key and scope in the WorkingSet.
		/// </summary>
		/// <remarks>
		/// This method searches for the provided key at the indicated scope,
		/// If the key is not found, an exception is thrown on behalf of the caller.
		/// </remarks>
		/// <exception cref="System.ArgumentException">If the provided key is not found.</exception>
		/// <param name="key">Specify the key.</param>
		/// <param name="scope">Specify the scope.</param>
		/// <returns>The found value.</returns>
		public Object GetValue(string key, WorkingSetScope scope)
		{
			ValreVioEventSource.Log.GetValueInScope_Enter(this, key, scope);

			object retVal;
			
			try
			{
				Hashtable list = GetList(scope);
				retVal = InternalGetValue(key, list);
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.GetValueInScope_Exception(this, key, scope, e);				
				throw;
			}
			
			ValreVioEventSource.Log.GetValueInScope_Exit(this, key, scope, retVal);
			return retVal;
		}

		/// <summary>
		/// Returns a hashtable containing values from the workingset represented by the values contained in the specified keys.
		/// </summary>
		/// <param name="keys">List of keys to return from the workingset.</param>
		/// <returns>A hashtable containing values from the workingset.</returns>
		/// <seealso cref="ImportValues(Hashtable)"/>
		public Hashtable ExportValues(string[] keys)
		{
			ValreVioEventSource.Log.ExportValues_Enter(this, keys);

			Hashtable retVal;
			
			try
			{
				ArgumentValidator.ValidateNonNullReference(keys, "keys", "WorkingSet");
				
				retVal = new Hashtable();
				
				// Each key is resolved with Local taking precedence over AppDomain. A missing key
				// aborts the whole export and no partial table is returned. A key listed twice
				// makes Hashtable.Add throw ArgumentException.
				foreach (string key in keys)
				{
					if (!Contains(key))
					{
						string message = string.Format(
							System.Threading.Thread.CurrentThread.CurrentCulture,
							"Invalid export request. The key: {0} does not exxist in the WorkingSet",
							key);
						EventLogger.WriteMessage(this.GetType().Name, message, MessageType.Error);
						throw new ArgumentException(message, "keys");	
					}
					// The exported table holds the same object references as the WorkingSet; the
					// values are not copied.
					retVal.Add(key, GetValue(key));
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.ExportValues_Exception(this, keys, e);
				throw;
			}
			
			ValreVioEventSource.Log.ExportValues_Exit(this, keys, retVal);
			return retVal;
		}

		/// <summary>
		/// Imports data into the <see cref="WorkingSetV2"/>
		/// </summary>
		/// <remarks>
		/// Imports data into the working set by reading all key values from the provided hashtable
		/// and updating the WorkingSet if a key value is found in the WorkingSet, and otherwise
		///	adding the Key/Value to the WorkingSet local scope
		/// </remarks>
		/// <param name="values">The values to import into the workingset.</param>
		/// <seealso cref="ExportValues"/>
		public void ImportValues(Hashtable values)
		{
			ValreVioEventSource.Log.ImportValues_Enter(this, values);

			try
			{
				ArgumentValidator.ValidateNonNullReference(values, "values", "WorkingSet");

				// Every key in the table must be a string, or the foreach cast throws
				// InvalidCastException. Keys already processed stay imported if a later key fails,
				// for example because its value is null.
				foreach (string key in values.Keys)
				{
					// Imports always target Local scope. An AppDomain value with the same key is
					// left untouched, but unscoped reads will return the imported local value
					// instead.
					if (Contains(key, WorkingSetScope.Local))
					{
						ValreVioEventSource.Log.ImportValues_Info(this, values,
							"updating key " + key);
						UpdateValue(key, values[key], WorkingSetScope.Local);
					}
					else
					{
						ValreVioEventSource.Log.ImportValues_Info(this, values,
							"adding key " + key);
						AddValue(key, values[key], WorkingSetScope.Local);
					}
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.ImportValues_Exception(this, values, e);
				throw;
			}
			
			ValreVioEventSource.Log.ImportValues_Exit(this, values);
		}

		/// <summary>
		/// Clears the WorkingSet of the specified scope.
		/// </summary>
		/// <param name="scope">The scope to clear.</param>
		public void Clear(WorkingSetScope scope)
		{
			ValreVioEventSource.Log.Clear_Enter(this, scope);

			try
			{
				ValidateScope(scope);
				
				// Only the selected table is emptied. Clearing Local leaves the shared AppDomain
				// values in place.
				if (scope == WorkingSetScope.Local)
				{
					_localValues.Clear();
					
					ValreVioEventSource.Log.Clear_Info(this, scope,
						"local scope cleared");
				}
				else
				{
					lock (_AppDomainValues)
					{
						_AppDomainValues.Clear();
						
						ValreVioEventSource.Log.Clear_Info(this, scope,
							"appdomain scope cleared");
					}
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.Clear_Exception(this, scope, e);
				throw;
			}
			
			ValreVioEventSource.Log.Clear_Exit(this, scope);
		}

		/// <summary>
		/// Clears the local and AppDomain scopes of the WorkingSet.
		/// </summary>
		public void ClearAll()
		{
			ValreVioEventSource.Log.ClearAll_Enter(this);

			try
			{
				// Local is cleared first, then the shared AppDomain table. Clearing AppDomain
				// affects every instance in the domain.
				_localValues.Clear();
				ValreVioEventSource.Log.ClearAll_Info(this,
					"local scope cleared");
				
				lock (_AppDomainValues)
				{
					_AppDomainValues.Clear();
				}
				ValreVioEventSource.Log.ClearAll_Info(this,
					"appdomain scope cleared");
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.ClearAll_Exception(this, e);
				throw;
			}
			
			ValreVioEventSource.Log.ClearAll_Exit(this);
		}

		/// <summary>
		/// MessageBoard is an adapter for MessagingService that allows for the scoped creation of 
		/// messageboards, and the initialization of an application with messageboards that are either
		/// AppDomain bound or machine global. MessageBoards are useful for intra and inter application 
		/// communication.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">if the scope is WorkingSetScope.Machine</exception>
		/// <remarks>
		/// Instantiates and returns an IMessageBoard object with the requested scope.
		/// </remarks>
		/// <param name="scope">The scope to instantiate the messageboard with.</param>
		/// <returns>An IMessageBoard with the indicated scope.</returns>
		public IMessageBoard MessageBoard(WorkingSetScope scope)
		{
			IMessageBoard retVal = null;

			// Only Local and AppDomain boards exist. Any other scope, including Machine, throws
			// InvalidOperationException instead of the ArgumentException used by the value
			// methods.
			if (scope == WorkingSetScope.Local)
			{
				if (_localMessageBoard == null)
				{
					_localMessageBoard = MessageBoardFactory.Make();
				}
				retVal = _localMessageBoard;
			}
			else if (scope == WorkingSetScope.AppDomain)
			{
				lock (_AppDomainValues)
				{
					if (_appDomainMessageBoard == null)
					{
						_appDomainMessageBoard = MessageBoardFactory.Make();
					}
					retVal = _appDomainMessageBoard;
				}
			}
			else
			{
				throw new InvalidOperationException(StringTable.GetString("MachineMessageboardNotSupported"));
			}
			
			return retVal;
		}

		#endregion

		#region public events

		/// <summary>
		/// Adds/Gets the Disposed event handler...
		/// </summary>
		public event EventHandler Disposed;

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Releases resources.
		/// </summary>
		public void Dispose()
		{
			ValreVioEventSource.Log.Dispose_Enter(this);
			ValreVioEventSource.Log.Dispose_Info(this,
			                                       "does not correctly implement Basic Dispose Pattern");

			try
			{
				// Only this instance's local values are dropped. AppDomain values outlive the
				// instance, and the message boards are not released here.
				Clear(WorkingSetScope.Local);
				ValreVioEventSource.Log.Dispose_Info(this,
				                                       "publishing Disposed event (with race condition on event invocation)");
				if (Disposed != null)
				{
					// Handlers run after the local values have been cleared.
					Disposed(this, new EventArgs());
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.Dispose_Exception(this, e);
				throw;
			}
			
			ValreVioEventSource.Log.Dispose_Exit(this);
		}

		#endregion

		#region helpers

		/// <summary>
		/// Precondition for every insert: the key is non-empty, the value is non-null, and the key
		/// is absent from the target scope. The presence check goes through Contains(key, scope),
		/// so Machine scope also fails here with ArgumentException.
		/// </summary>
		private void ValidateInsertParameters(string key, object newValue, WorkingSetScope scope)
		{
			ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");
			ArgumentValidator.ValidateNonNullReference(newValue, "newValue", "WorkingSet");

			if (Contains(key, scope))
			{
				string message = string.Format(
					System.Threading.Thread.CurrentThread.CurrentCulture,
					StringTable.GetString("WorkingSetKeyExistsErrorFormat"),
					key);
				EventLogger.WriteMessage(this.GetType().Name, message, MessageType.Error);
				throw new ArgumentException(message, "key");
			}
		}

		/// <summary>
		/// The single gate that turns Machine scope into an ArgumentException. Callers rely on it
		/// running before they select a table.
		/// </summary>
		private void ValidateScope(WorkingSetScope scope)
		{
			if (scope == WorkingSetScope.Machine)
			{
				string message = StringTable.GetString("MachineLevelScopeNotSupported");
				EventLogger.WriteMessage(this.GetType().Name, message, MessageType.Error);
				throw new ArgumentException(message, "scope");
			}
		}

		private void MakeSureTheValueIsNotATrasparentProxy(object newValue)
		{
			if (RemotingServices.IsTransparentProxy(newValue))
			{
				string message = StringTable.GetString("WorkingSetTransparentProxyError");
				EventLogger.WriteMessage(this.GetType().Name, message, MessageType.Error);
				throw new ArgumentException(message, "newValue");
			}
		}

		/// <summary>
		/// A null list means that both scopes are searched through GetListWithKey. A non-null list
		/// must already contain the key, otherwise the call throws ArgumentException. Returns the
		/// value that was replaced.
		/// </summary>
		private object InternalUpdateValue(string key, object newValue, Hashtable list)
		{
			ValreVioEventSource.Log.InternalUpdateValue_Enter(this, key, newValue, list);
			
			object retVal;

			try
			{
				ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");
				// A null replacement is refused, so a stored value stays non-null.
				ArgumentValidator.ValidateNonNullReference(newValue, "newValue", "WorkingSet");
				
				MakeSureTheValueIsNotATrasparentProxy(newValue);

				// After this step the list either holds the key, or is null and leads to the "does
				// not exist" exception below.
				lock (_AppDomainValues)
				{
					if (list == null)
					{
						// list was not provided
						list = GetListWithKey(key);
						ValreVioEventSource.Log.InternalUpdateValue_Info(this, key, newValue, list,
							((list != null) ? "the key was found in the hashtable" : "the key was not found in either hashtable"));
					}
					else if (!list.Contains(key))
					{
						// list provided does not contain the key provided
						list = null;
						ValreVioEventSource.Log.InternalUpdateValue_Info(this, key, newValue, list,
							"the hashtable does not contain the key");
					}

					if (list == null)
					{
						// no key/list pair was found
						string message = string.Format(
							System.Threading.Thread.CurrentThread.CurrentCulture,
							"The key: {0}, does not exist in the WorkingSet",
							key);
						EventLogger.WriteMessage(this.GetType().Name, message, MessageType.Error);
						throw new ArgumentException(message, "key");
					}

					ValreVioEventSource.Log.InternalUpdateValue_Info(this, key, newValue, list,
						"the hashtable is being read and then written under the lock");
				
					// The old value is read before it is overwritten so it can be returned to the
					// caller.
					retVal = list[key];
					list[key] = newValue;
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.InternalUpdateValue_Exception(this, key, newValue, list, e);
				throw;
			}
			
			ValreVioEventSource.Log.InternalUpdateValue_Exit(this, key, newValue, list, retVal);
			return retVal;
		}

		/// <summary>
		/// Same lookup rules as InternalUpdateValue. Returns the removed value, and throws
		/// ArgumentException when the key is in neither the given table nor, when no table was
		/// given, either scope.
		/// </summary>
		private object InternalRemoveValue(string key, Hashtable list)
		{
			ValreVioEventSource.Log.InternalRemoveValue_Enter(this, key, list);
			
			object retVal;

			try
			{
				ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");

				lock (_AppDomainValues)
				{
					if (list == null)
					{
						// list was not provided
						list = GetListWithKey(key);
						ValreVioEventSource.Log.InternalRemoveValue_Info(this, key, list,
							"Hashtable argument was null, new Hashtable value selected by GetListWithKey");
					}
					else if (!list.Contains(key))
					{
						// list provided does not contain the key provided
						ValreVioEventSource.Log.InternalRemoveValue_Info(this, key, list,
							"key not found in Hashtable");
						list = null;
					}
					else
					{
						ValreVioEventSource.Log.InternalRemoveValue_Info(this, key, list,
							"key found in Hashtable, and the lock keeps it there until it is removed");
					}

					if (list == null)
					{
						// no key/list pair was found
						string message = string.Format(
							System.Threading.Thread.CurrentThread.CurrentCulture,
							"The key: {0}, does not exist in the WorkingSet",
							key);
						EventLogger.WriteMessage(this.GetType().Name, message, MessageType.Error);
						throw new ArgumentException(message, "key");
					}

					ValreVioEventSource.Log.InternalRemoveValue_Info(this, key, list,
						"Hashtable is read and then modified under the lock");
				
					// The value is read before Remove so it can be returned.
					retVal = list[key];
					list.Remove(key);
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.InternalRemoveValue_Exception(this, key, list, e);
				throw;
			}
			
			ValreVioEventSource.Log.InternalRemoveValue_Exit(this, key, list, retVal);
			return retVal;
		}

		/// <summary>
		/// Same lookup rules as InternalUpdateValue, but the tables are left unchanged. Because
		/// inserts reject null values, a successful lookup never returns null.
		/// </summary>
		private object InternalGetValue(string key, Hashtable list)
		{
			ValreVioEventSource.Log.InternalGetValue_Enter(this, key, list);
			
			object retVal;

			try
			{
				ArgumentValidator.ValidateNonEmptyString(key, "key", "WorkingSet");

				if (list == null)
				{
					// list was not provided
					list = GetListWithKey(key);
					ValreVioEventSource.Log.InternalGetValue_Info(this, key, list,
						"Hashtable argument was null, new Hashtable value selected by GetListWithKey");
				}
				else if (!list.Contains(key))
				{
					// list provided does not contain the key provided
					list = null;
					ValreVioEventSource.Log.InternalGetValue_Info(this, key, list,
						"key not found in Hashtable");
				}
				else
				{
					ValreVioEventSource.Log.InternalGetValue_Info(this, key, list,
						"key found in Hashtable, however no lock is taken to ensure it will be there when trying to get it");
				}

				if (list == null)
				{
					// no key/list pair was found
					string message = string.Format(
						System.Threading.Thread.CurrentThread.CurrentCulture,
						"The key: {0}, does not exist in the WorkingSet",
						key);
					EventLogger.WriteMessage(this.GetType().Name, message, MessageType.Error);
					throw new ArgumentException(message, "key");
				}
				
				retVal = list[key];
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.InternalGetValue_Exception(this, key, list, e);
				throw;
			}
			
			ValreVioEventSource.Log.InternalGetValue_Exit(this, key, list, retVal);
			return retVal;
		}
		/// <summary>
		/// Maps a scope to its table. Machine throws in ValidateScope, so the null result in the
		/// last branch can occur only for scope values other than Local, AppDomain and Machine.
		/// </summary>
		private Hashtable GetList(WorkingSetScope scope)
		{
			ValreVioEventSource.Log.GetList_Enter(this, scope);

			Hashtable retVal = null;
			
			try
			{
				ValidateScope(scope);
			
				if (scope == WorkingSetScope.Local)
				{
					retVal = _localValues;
					ValreVioEventSource.Log.GetList_Info(this, scope,
						"local scope hashtable selected");
				}
				else if (scope == WorkingSetScope.AppDomain)
				{
					retVal = _AppDomainValues;
					ValreVioEventSource.Log.GetList_Info(this, scope,
						"appdomin scope hashtable selected");
				}
				else
				{
					ValreVioEventSource.Log.GetList_Info(this, scope,
						"no hashtable selected (null)");
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.GetList_Exception(this, scope, e);   				
				throw;
			}
			
			ValreVioEventSource.Log.GetList_Exit(this, scope, retVal);
			return retVal;
		}
		/// <summary>
		/// Returns the table that holds the key, with Local taking precedence over AppDomain, or
		/// null when neither table holds it. Callers treat null as "key not found".
		/// </summary>
		private Hashtable GetListWithKey(string key)
		{
			ValreVioEventSource.Log.GetListWithKey_Enter(this, key);

			Hashtable retVal = null;
			
			try
			{
				lock (_AppDomainValues)
				{
					if (_localValues.Contains(key))
					{
						retVal = _localValues;
						ValreVioEventSource.Log.GetListWithKey_Info(
							this, key, "key found in local scope hashtable");
					}
					else if (_AppDomainValues.Contains(key))
					{
						retVal = _AppDomainValues;
						ValreVioEventSource.Log.GetListWithKey_Info(
							this, key, "key found in appdomain scope hashtable");
					}
					else
					{
						ValreVioEventSource.Log.GetListWithKey_Info(
							this, key, "key not found in either hashtable");
					}
				}
			}
			catch (Exception e)
			{
				ValreVioEventSource.Log.GetListWithKey_Exception(this, key, e);
				throw;
			}
			
			ValreVioEventSource.Log.GetListWithKey_Exit(this, key, retVal);
			return retVal;
		}
		#endregion

		#region IComponent Members
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore] 
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		private ISite _site = null;
		#endregion
	}

	/// <summary>
	/// This class provides the public facing API needed to work with a transactional store of key/value.
	/// </summary>
	public class WorkingSet : WorkingSetV1
	{
		/// <summary>
		/// Default consructor for the working set.
		/// </summary>
		public WorkingSet()
		{
		}
	}
	#endregion // WorkingSet - V2
}
