using System;
using System.Collections;
using Sage.Diagnostics;

namespace Sage.AOF
{
	/// <summary>
	/// Defines the values that must be in the <see cref="Sage.AOF.WorkingSet"/> after 
	/// an <see cref="Sage.AOF.IAgent"/> executes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AgentOutputAttribute : Attribute
	{
		private Hashtable _namesToTypes = new Hashtable();

		/// <summary>
		/// Initializes a new instance of the <see cref="Sage.AOF.AgentOutputAttribute"/> class.
		/// </summary>
		/// <param name="outputNames">List of input names delimited by "," like "ErrorCode,ErrorText".</param>
		/// <param name="outputTypes">List of input types delimited by "," like "System.String,System.String".</param>
		public AgentOutputAttribute(string outputNames, string outputTypes)
		{
			if (outputNames == null)	throw new ArgumentNullException("outputNames");
			if (outputTypes == null)	throw new ArgumentNullException("outputTypes");
			
			// split names.
			string [] names = outputNames.Split(',');
			// Split on commas without trimming. Spaces around a comma become part of a name or
			// type and then fail the exact match during output checks.
			string [] types = outputTypes.Split(',');

			if (names.Length != types.Length)
			{
				throw new ArgumentException(StringTable.GetString("OutputNamesAndTypesDontMatch"), "outputTypes");
			}


			for (int i = 0; i < names.Length; ++i)
			{
				// Duplicate names throw from Hashtable.Add. An empty string splits into one empty
				// name paired with one empty type.
				_namesToTypes.Add(names[i], types[i]);
			}
		}

		/// <summary>
		/// Gets all of the input value names and types.
		/// </summary>
		public Hashtable NamesAndTypes
		{
			get { return _namesToTypes; }
		}
	}
}
