using System;
using System.Collections;
using Sage.Diagnostics;

namespace Sage.AOF
{
	/// <summary>
	/// Defines the values that must be in the <see cref="Sage.AOF.WorkingSet"/> prior to 
	/// an <see cref="Sage.AOF.IAgent"/> executing.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AgentInputAttribute : Attribute
	{
		private Hashtable _namesToTypes = new Hashtable();
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Sage.AOF.AgentInputAttribute"/> class.
		/// </summary>
		/// <param name="inputNames">List of input names delimited by "," like "ErrorCode,ErrorText".</param>
		/// <param name="inputTypes">List of input types delimited by "," like "System.String,System.String".</param>
		public AgentInputAttribute(string inputNames, string inputTypes)
		{
			if (inputNames == null)	throw new ArgumentNullException("inputNames");
			if (inputTypes == null)	throw new ArgumentNullException("inputTypes");
			
			// split names.
			string [] names = inputNames.Split(',');
			// Both lists are split on commas only, with no trimming, so "A, B" yields the name "
			// B". Positions pair up: "ErrorCode,ErrorText" with "System.Int32,System.String".
			string [] types = inputTypes.Split(',');

			if (names.Length != types.Length)
			{
				throw new ArgumentException(StringTable.GetString("InputNamesAndTypesDontMatch"), "inputTypes");
			}

			for (int i = 0; i < names.Length; ++i)
			{
				// A repeated name makes Hashtable.Add throw, so each name may appear only once.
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
