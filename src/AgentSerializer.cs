using System;
using System.Xml;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Security;
using System.Text;
using System.Threading;
using Sage.Activation;
using Sage.Configuration;

namespace Sage.AOF
{
	/// <summary>
	/// Takes an agent and translates it to and from its serialized form.
	/// </summary>
	public sealed class AgentSerializer
	{
		#region Constructors
		/// <summary>
		/// All members are static; the private constructor prevents instances.
		/// </summary>
		private AgentSerializer()
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Create a serialized representation of the supplied Agent.
		/// </summary>
		/// <param name="agent">The Agent to serialize</param>
		/// <returns>A string representation of the Agent</returns>
		public static string Serialize(IAgent agent)
		{
			string serializedAgent;

			// Composite handling applies only to CompositeAgent itself. A subclass is written as
			// an individual agent because the check compares full type names.
			if (IsCompositeAgent(agent))
			{
				serializedAgent = SerializeCompositeAgent(agent);
			}
			else
			{
				serializedAgent = SerializeIndividualAgent(agent);
			}

			return serializedAgent;
		}

		/// <summary>
		/// Create an Agent from a serialized representation.
		/// </summary>
		/// <param name="serializationData">The serialized representation</param>
		/// <returns>An instance of the IAgent resulting from deserialization.</returns>
		public static IAgent Deserialize(string serializationData)
		{
			IAgent agent = null;
			XmlDocument agentXml = new XmlDocument();
			// The first Component element in document order is the one activated. For nested
			// output, that is the outermost agent.
			agentXml.LoadXml(serializationData);
			XmlNode componentInfo;

			XmlNode activationInfo = agentXml.SelectSingleNode("//Component");

			if (activationInfo != null
				&& activationInfo.Attributes.GetNamedItem("Assembly") != null
				&& activationInfo.Attributes.GetNamedItem("Type") != null )
			{
				string assembly = activationInfo.Attributes.GetNamedItem("Assembly").Value;
				string type = activationInfo.Attributes.GetNamedItem("Type").Value;
				if (activationInfo.Attributes.GetNamedItem("Codebase") != null)
				{
					string codebase = activationInfo.Attributes.GetNamedItem("Codebase").Value;
					agent = (IAgent)TypeFactory.CreateDotNetComponent(assembly, type, codebase);
				}
				else
				{
					agent = (IAgent)TypeFactory.CreateDotNetComponent(assembly, type);
				}
			}

			// Only a ComponentInfo directly under that Component supplies property values and, for
			// composites, sub-agents. Without a created agent there is nothing to configure, and
			// null is returned.
			componentInfo = (agent == null) ? null : activationInfo.SelectSingleNode("child::ComponentInfo");
			if (componentInfo != null)
			{
				ApplyConfigurationToAgent(agent, componentInfo);
			}


			return agent;
		}

		#region Serialization Methods
		/// <summary>
		/// The output shape is &lt;Component ...&gt;&lt;ComponentInfo
		/// props&gt;&lt;SubAgents&gt;...&lt;/SubAgents&gt;&lt;/ComponentInfo&gt;&lt;/Component&gt;.
		/// SerializeSubAgents writes the ComponentInfo close tag that SerializeAgentProperties
		/// leaves open.
		/// </summary>
		private static string SerializeCompositeAgent(IAgent agent)
		{
			StringBuilder serializeData = new StringBuilder(SerializeAgentActivationInfo(agent));
			serializeData.Append(SerializeAgentProperties(agent));
			serializeData.Append(SerializeSubAgents((CompositeAgent)agent));
			serializeData.Append("</Component>");

			return serializeData.ToString();
		}

		private static string SerializeIndividualAgent(IAgent agent)
		{
			StringBuilder serializeData = new StringBuilder(SerializeAgentActivationInfo(agent));
			serializeData.Append(SerializeAgentProperties(agent));
			serializeData.Append("</Component>");
			return serializeData.ToString();

		}

		private static string SerializeAgentActivationInfo(IAgent agent)
		{
                        // Codebase is the assembly's folder in registered-path form, wrapped in
                        // square brackets and escaped for the XML attribute.
                        const string BEGIN = "<Component ActivationType='DOT_NET' Assembly='{0}' Type='{1}' Codebase='[{2}]' >";
			string[] replacements =
				{ agent.GetType().Assembly.GetName().Name, 
			    agent.GetType().FullName, 
			    SecurityElement.Escape(PathRegistrar.RegisteredPathFromUrl(Path.GetDirectoryName(agent.GetType().Assembly.Location))) };

			return string.Format(Thread.CurrentThread.CurrentCulture, BEGIN, replacements);
		}


		private static string SerializeAgentProperties(IAgent agent)
		{
			StringBuilder props = new StringBuilder();
			bool createdComponentInfo = false;
			bool componentInfoMustBeClosed = false;

			// With sub-agents, ComponentInfo is opened even if no property qualifies and is left
			// open for the sub-agent list. Otherwise it is self-closed, or omitted when no
			// property qualifies.
			if (IsCompositeAgent(agent) && ((CompositeAgent)agent)._subAgents.Count > 0)
			{
				props.Append("<ComponentInfo ");
				createdComponentInfo = true;
				componentInfoMustBeClosed = true;
			}

			foreach (PropertyInfo property in agent.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				// Must be both Public and Browsable
				bool propertyIsEligible = property.CanWrite;
				// A writable property qualifies unless it is marked Browsable(false); a property
				// without BrowsableAttribute counts as browsable. Read-only properties such as
				// SubAgents are skipped.
				if (propertyIsEligible)
				{
					foreach (object attribute in property.GetCustomAttributes(true))
					{
						BrowsableAttribute browse = attribute as BrowsableAttribute;
						if (browse != null)
						{
							propertyIsEligible = browse.Browsable;
							break;
						}
					}
				}

				if (propertyIsEligible)
				{
					if (!createdComponentInfo)
					{
						props.Append("<ComponentInfo ");
						createdComponentInfo = true;
					}
					// Values are converted with the current thread culture, and Deserialize uses
					// the same culture. Numbers and dates round-trip reliably only under one
					// culture. The text is escaped for the XML attribute.
					props.Append(string.Format(Thread.CurrentThread.CurrentCulture, "{0}='{1}' ",
									   property.Name, SecurityElement.Escape(Convert.ToString(property.GetValue(agent, null), Thread.CurrentThread.CurrentCulture))));
				}
			}

			if (createdComponentInfo)
			{
				if (componentInfoMustBeClosed)
				{
					props.Append(">");
				}
				else
				{
					props.Append("/>");
				}
			}

			return props.ToString();
		}

		private static string SerializeSubAgents(CompositeAgent agent)
		{

			StringBuilder subAgentsSerialized = new StringBuilder();
			// Writes nothing for an empty composite, which matches the self-closed or absent
			// ComponentInfo.
			if (agent._subAgents.Count > 0)
			{
				subAgentsSerialized.Append("<SubAgents>");
				foreach (IAgent subAgent in agent._subAgents)
				{
					subAgentsSerialized.Append(Serialize(subAgent));
				}
				subAgentsSerialized.Append("</SubAgents>");
				subAgentsSerialized.Append("</ComponentInfo>");
			}
			return subAgentsSerialized.ToString();
		}

		private static void ApplyConfigurationToAgent(IAgent agent, XmlNode componentInfo)
		{
			// Use reflection to get properties

			foreach (PropertyInfo property in agent.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				// Must be both Public and Browsable
				bool propertyIsEligible = property.CanWrite;
				if (propertyIsEligible)
				{
					foreach (object attribute in property.GetCustomAttributes(true))
					{
						BrowsableAttribute browse = attribute as BrowsableAttribute;
						if (browse != null)
						{
							propertyIsEligible = browse.Browsable;
							break;
						}
					}
				}

				if (propertyIsEligible)
				{
					if (componentInfo.Attributes.GetNamedItem(property.Name) != null)
					{
						string val = componentInfo.Attributes.GetNamedItem(property.Name).Value;
						// The text is converted to the property type through Convert.ChangeType,
						// so "42" becomes the int 42. A property whose attribute is missing keeps
						// its constructed value.
						property.SetValue(agent, Convert.ChangeType(val, property.PropertyType, Thread.CurrentThread.CurrentCulture), null);
					}
				}
			}

			// If the agent is a composite agent, get subagents.
			if (IsCompositeAgent(agent))
			{
				// Sub-agents are rebuilt recursively and appended in document order, so activation
				// order matches serialized order.
				XmlNodeList subAgentsList = componentInfo.SelectNodes("child::SubAgents/Component");
				if (subAgentsList != null)
				{
					foreach (XmlNode subAgent in subAgentsList)
					{
						((CompositeAgent)agent).AddAgent(AgentSerializer.Deserialize(subAgent.OuterXml));
					}
				}
			}
		}

		private static bool IsCompositeAgent(IAgent agent)
		{
			// Exact name match, so a type derived from CompositeAgent is not treated as composite.
			return agent.GetType().FullName == typeof(CompositeAgent).FullName;
		}
        #endregion
        #endregion
    }
}
