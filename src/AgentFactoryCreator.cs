/*
 * Holds the assembly, type and optional codebase of one agent factory, creates that factory on the
 * first GetFactory call and caches it for later calls. If creation fails, the error is logged and
 * rethrown, and the field stays null, so the next call tries again.
 */
using System;
using Sage.Diagnostics;
using Sage.Activation;

namespace Sage.AOF
{
	/// <summary>
	/// Defines a method that returns an IAgentFactory.
	/// </summary>
	internal class AgentFactoryCreator
	{

		private string _assembly;
		private string _type;
		private string _codebase;

		private IAgentFactory _factory;


		public AgentFactoryCreator(string assembly, string type, string codebase)
		{
			ArgumentValidator.ValidateNonEmptyString(assembly, "assembly", GetType().Name);
			ArgumentValidator.ValidateNonEmptyString(type, "type", GetType().Name);
	
			_assembly = assembly;
			_type = type;
			// A null codebase becomes empty so that GetFactory can test its length and never meets
			// null.
			_codebase = codebase != null ? codebase : string.Empty;
		}


		public IAgentFactory GetFactory()
		{
			if (_factory == null)
			{
				try
				{
					// Only a non-empty codebase is passed on; otherwise the two-argument overload
					// is used.
					if (_codebase.Length > 0)
					{
						_factory = (IAgentFactory)TypeFactory.CreateDotNetComponent(_assembly, _type, _codebase);
					}
					else
					{
						_factory = (IAgentFactory)TypeFactory.CreateDotNetComponent(_assembly, _type);	
					}
				}
				catch (Exception ex)
				{
					string message = null;
					if (_codebase.Length > 0)
					{
						message = string.Format(System.Threading.Thread.CurrentThread.CurrentCulture,
							StringTable.GetString("ErrorCreatingAgentWithCodebaseFormat"),
							_assembly, _type, _codebase, ex.Message);
					}
					else
					{
						message = string.Format(System.Threading.Thread.CurrentThread.CurrentCulture, 
							StringTable.GetString("ErrorCreatingAgentWithoutCodebaseFormat"), 
							_assembly, _type, ex.Message);
					}
					EventLogger.WriteMessage(GetType().Name, message, MessageType.Error);
					// A bare throw rethrows the original exception and keeps its stack trace after
					// logging.
					throw;
				}
			}

			return _factory;
		}
	}
}
