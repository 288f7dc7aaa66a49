using System;
using System.Collections;
using System.IO;
using System.Xml.XPath;
using Sage.Diagnostics;
using Sage.Configuration;

namespace Sage.AOF
{
	/// <summary>
	/// The AgentFactoryProvider is responsible finding specific sections in the System.Configuration system.
	/// </summary>
	public class AgentFactoryProvider
	{
		#region Constructors
		private string _configurationPath;
		private Hashtable _agentFactoryCreators;

		/// <summary>
		/// Initializes a new instance of an AgentFactoryProvider.
		/// </summary>
		/// <param name="configurationPath"></param>
		public AgentFactoryProvider(string configurationPath)
		{
			_configurationPath = configurationPath;
		}
		#endregion


		#region Methods
		/// <summary>
		/// Returns null when no loaded configuration declares factoryId. Ids are compared as
		/// Hashtable keys, so the match is case-sensitive.
		/// </summary>
		public IAgentFactory GetFactory(string factoryId)
		{
		    CreateFactories();

		    IAgentFactory factory = null;

			if (_agentFactoryCreators != null && _agentFactoryCreators.Contains(factoryId))
			{
				AgentFactoryCreator agentFactoryCreator = (AgentFactoryCreator) _agentFactoryCreators[factoryId];

				factory = agentFactoryCreator.GetFactory();
			}

		    return factory;
		}

		/// <summary>
		/// Creates AgentFactoryCreator's based on configuration settings and stores them in a Hashtable.
		/// </summary>
		private void CreateFactories()
		{
			// A null or empty path is rejected on every call, before the cache is checked.
			ArgumentValidator.ValidateNonEmptyString(_configurationPath, "configurationPath", GetType().Name);

			// Configuration is read once per provider. Later calls reuse the table even if the
			// files change.
			if (_agentFactoryCreators == null)
			{
				// Resolve our path to be local to our AppDomain.
				string localPath = PathRegistrar.ResolveUrl(_configurationPath);

				if (Directory.Exists(localPath))
				{
					// The table is kept only once every file has loaded, so a failed load is
					// tried again on the next call.
					Hashtable agentFactoryCreators = new Hashtable();
					// Every *.xml file in the folder is read. Each AgentFactory element under an
					// AgentFactories element becomes a creator keyed by its Name. A Name repeated
					// anywhere makes Hashtable.Add throw ArgumentException. A missing Assembly or
					// Type attribute reads as empty and is rejected by AgentFactoryCreator.
					foreach(string file in Directory.GetFiles(localPath, "*.xml"))
					{
						XPathDocument document = new XPathDocument(file);
						XPathNavigator navigator = document.CreateNavigator();
						XPathNodeIterator iterator = navigator.Select("//AgentFactories/AgentFactory");
						while (iterator.MoveNext())
						{
							string factoryName = iterator.Current.GetAttribute("Name", string.Empty);
							string assemblyName = iterator.Current.GetAttribute("Assembly", string.Empty);
							string typeName = iterator.Current.GetAttribute("Type", string.Empty);
							string assemblyCodebase = iterator.Current.GetAttribute("Codebase", string.Empty);
							AgentFactoryCreator creator = new AgentFactoryCreator(assemblyName, typeName, assemblyCodebase);
							agentFactoryCreators.Add(factoryName, creator);
						}
					}
					_agentFactoryCreators = agentFactoryCreators;
				}
				else
				{
					throw new DirectoryNotFoundException(String.Format(System.Threading.Thread.CurrentThread.CurrentCulture, StringTable.GetString("DirectoryNotFoundFormat"), localPath));
				}
			}
		}
		#endregion
	}
}
