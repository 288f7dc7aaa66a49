using System;
using Sage.Diagnostics;
using Sage.LS1.Messaging;

namespace Sage.AOF{
	/// <summary>
	/// A helpful class for persisting user defined settings to a settings bucket
	/// on the server.
	/// </summary>
	public class PersistedSettings<T> where T : new()
	{
		public PersistedSettings(string bucketName, string fileName)
		{
			ArgumentValidator.ValidateNonEmptyString(bucketName, "bucketName", this.GetType().FullName);
			ArgumentValidator.ValidateNonEmptyString(fileName, "fileName", this.GetType().FullName);
			this._settings.BucketName = bucketName;
			_settingsCoordinatorFileName = fileName;
			// T has a public parameterless constructor, so Data starts as a default instance
			// before any Load.
			this._data = new T();
		}

		/// <summary>
		/// Data object for settings persistence.
		/// </summary>
		public T Data
		{
			// The setter accepts null, and Save then stores whatever Data holds.
			get{return this._data;}
			set{this._data = value;}
		}

		/// <summary>
		/// Loads data from the settings bucket into the data object.
		/// </summary>
		/// <returns>False if the data could not be loaded and the data object 
		/// retains its original value.  True if the data has been successfully 
		/// loaded and the object contains the previously saved data.</returns>
		public bool Load()
		{
			T oldData = this._data;
			bool returnValue = false;
			try
			{
				// Any exception from the settings store is swallowed; failure shows only through
				// the return value, and Data keeps its value.
				this._data = (T)this._settings.Load(_settingsCoordinatorFileName,typeof(T), true);
			}
			catch(Exception)
			{
				return false;
			}

			returnValue = this._data != null;
			// A failed or null load puts back the previous data, so Data is not left null by Load.
			if(this._data == null)
			{
				this._data = oldData;
			}

			return returnValue;
		}

		/// <summary>
		/// Saves data in the data object to the settings bucket.
		/// </summary>
		/// <returns>False upon failure, true upon success.</returns>
		public bool Save()
		{
			bool returnValue = false;
			try
			{
				// Any exception is swallowed and reported only as a false return.
				this._settings.Store(_settingsCoordinatorFileName, this._data, true);
				returnValue = true;
			}
			catch (Exception)
			{
			}

			return returnValue;
		}
		private SettingsCoordinator     _settings = new SettingsCoordinator();
		private T                       _data;
		private readonly string         _settingsCoordinatorFileName;
	}
}
