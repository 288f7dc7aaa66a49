using System;
using System.Collections;

namespace Sage.AOF
{
	/// <summary>
	/// Summary description for AgentTargetAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
	public sealed class AgentTargetsAttribute : Attribute
	{
		private ArrayList _targets;
		private WorkingSetScope _scope;

		/// <summary>
		/// Initializes a new instance of the <see cref="Sage.AOF.AgentTargetsAttribute"/> class.
		/// </summary>
		/// <param name="targetList">List of target names delimited by commas.</param>
		/// <param name="scope">The <see cref="Sage.AOF.WorkingSet"/> in which this target will be accessible.</param>
		public AgentTargetsAttribute(string targetList, WorkingSetScope scope)
		{
			// Null is rejected here, while the single-argument constructor accepts null and yields
			// an empty list.
			if (targetList == null)
			{
				throw new ArgumentNullException("targetList");
			}
			_scope = scope;

			_targets = new ArrayList();

			if (targetList != null)
			{
				// Entries are trimmed, so "Open, Close" gives Open and Close. An empty string
				// gives one empty target name.
				foreach (string target in targetList.Split(','))
				{
					_targets.Add(target.Trim());
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Sage.AOF.AgentTargetsAttribute"/> class.
		/// </summary>
		/// <param name="targetList">List of target names delimited by commas.</param>
		public AgentTargetsAttribute(string targetList)
		{
			// Without a scope argument, Scope keeps the default value of WorkingSetScope.
			_targets = new ArrayList();

			if (targetList != null)
			{
				foreach (string target in targetList.Split(','))
				{
					_targets.Add(target.Trim());
				}
			}
		}

		/// <summary>
		/// Gets all of the targets with the attribute.
		/// </summary>
		public ArrayList TargetList
		{
			get { return _targets; }
		}

		/// <summary>
		/// Gets the <see cref="Sage.AOF.WorkingSet"/> in which these targets will be accessible.
		/// </summary>
		public WorkingSetScope Scope
		{
			get { return _scope; }
		}
	}
}
