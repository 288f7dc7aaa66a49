/*
 * Builds agents from serialized strings stored in an assembly's resources. GetAgent reads the
 * string for an id from a lazily created ResourceManager and passes it to
 * AgentSerializer.Deserialize. The manager is built from the current base name and assembly on
 * first use. It is released when either of these changes or when the factory is disposed, so the
 * next lookup rebuilds it with the new values.
 */
using System;
using System.Reflection;
using System.Resources;

namespace Sage.AOF
{
	/// <summary>
	/// Delivers agents deserialized from strings held in an assembly's resources.
	/// </summary>
	public class ResourceAgentFactory : IAgentFactory, IDisposable
	{
		

		public ResourceAgentFactory()
		{
		}

        public ResourceAgentFactory(string resourceBaseId, Assembly assembly)
		{
			this.ResourceBaseId = resourceBaseId;
      this.ResourceAssembly = assembly;
		}

		public string ResourceBaseId
		{
			get{return this._baseName;}
			set
			{
				// The cached manager is dropped only on a real change, because it was built with
				// the old base name.
				if(this._baseName != value)
				{
					FreeResourceManager();
					this._baseName = value;
				}
			}
		}


    public Assembly ResourceAssembly
    {
      get
      {
        if (_assembly == null)
        {
          // If no assembly has been set, the first read falls back to the assembly of the method
          // that called this getter and keeps it.
          _assembly = Assembly.GetCallingAssembly();
        }
        return _assembly;
      }
      set
      {
        if (_assembly != null)
        {
          // Comparing by FullName keeps the cached manager when an equal assembly is assigned
          // again.
          if (value == null || _assembly.FullName != value.FullName)
          {
            FreeResourceManager();
          }
        }
        _assembly = value;
      }
    }


    private ResourceManager Resources
		{
			get
			{
				if(this._resourceManager == null)
				{
                    // The manager is created with whatever base name and assembly are current at
                    // this first access.
                    this._resourceManager = new ResourceManager(this.ResourceBaseId, this.ResourceAssembly);
				}
				return this._resourceManager;
			}
		}


		/// <summary>
		/// Instantiates agent objects from a string containing conforming
		/// AOF 2.0 agent exchange instructions.
		/// </summary>
		/// <param name="agentId">String in AOF 2.0 Agent Exchange
		/// Instruction format.</param>
		/// <returns>Fresh agent instance.</returns>
		public IAgent GetAgent(string agentId)
		{
			string serializedAgent = Resources.GetString(agentId);
			return AgentSerializer.Deserialize(serializedAgent);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				FreeResourceManager();
			}
		}

		private void FreeResourceManager()
		{
			if(this._resourceManager != null)
			{
				// Releasing and clearing the manager makes the next Resources access build a fresh
				// one.
				this._resourceManager.ReleaseAllResources();
				this._resourceManager = null;
			}
		}

		/// <summary>
		/// This default base name applies when the parameterless constructor is used and no base
		/// name is set.
		/// </summary>
		private string _baseName = "AgentLibrary.Res";

        private Assembly _assembly;
		private ResourceManager _resourceManager;
	}
}
