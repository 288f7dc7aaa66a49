using System;

namespace Sage.AOF
{
	/// <summary>
	/// Summary description for AgentLibraryAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class AgentLibraryAttribute : Attribute
	{
		/// <summary>
		/// Marks an assembly and carries no data of its own.
		/// </summary>
		public AgentLibraryAttribute() : base()
		{
		}
	}
}
