namespace Sage.AOF
{
    using System;
    
	/// <summary>
	/// AgentTipAttribute defines the tip of one Agent at runtime.  This tip will be used
	/// by the Composite Agent Workbench to populate the ToolTip in the toolbox.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AgentTipAttribute : Attribute
	{
		private string _tip = "";

		/// <summary>
		/// Instantiate AgentTipAttribute
		/// </summary>
		/// <param name="tip"></param>
		public AgentTipAttribute(string tip)
		{
			// Stored as given, so a null argument replaces the empty default with null.
			_tip = tip;
		}

		/// <summary>
		/// returns the Tip
		/// </summary>
		public string Tip
		{
			get { return _tip; }
		}
	}
}
