using System;

namespace Sage.AOF
{
	/// <summary>
	/// CommandStateAttribute defines the name of the state method used to get the current state of a command from an agent.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class CommandStateAttribute : Attribute
	{
		/// <summary>
		/// Holds the name of a state method. The name is stored as given and is not checked against
		/// any method here.
		/// </summary>
		private string _commandState;

		/// <summary>
		/// init CommandStateAttribute.
		/// </summary>
		/// <param name="commandState"></param>
		public CommandStateAttribute(string commandState)
		{
			_commandState = commandState;
		}

		/// <summary>
		/// returns the state mehtod name
		/// </summary>
		public string CommandState
		{
			get
			{ return _commandState; }
		}
	}

	/// <summary>
	/// CommandIconAttribute defines the icon path in the resources of an agent's assembly for use in 
	/// the creation of a <c>RoutedCommand</c>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class CommandIconAttribute : Attribute
	{
		private string _resourcePath = "";

		/// <summary>
		/// Init CommandIconAttribute
		/// </summary>
		/// <param name="iconResourcePath"></param>
		public CommandIconAttribute(string iconResourcePath)
		{
			// Overwrites the empty default unconditionally, so passing null stores null.
			_resourcePath = iconResourcePath;
		}

		/// <summary>
		/// returns the icon path
		/// </summary>
		public string IconResourcePath
		{
			get { return _resourcePath; }
		}
	}

	/// <summary>
	/// CommandToolTipAttribute defines the ToolTIp of a command for use in 
	/// the creation of a <c>RoutedCommand</c>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class CommandToolTipAttribute : Attribute
	{
		private string _tooltip = "";

		/// <summary>
		/// Initialize CommandToolTipAttribute
		/// </summary>
		/// <param name="tooltip"></param>
		public CommandToolTipAttribute(string tooltip)
		{
			// Stored as given. The empty initializer matters only if the constructor argument is
			// itself empty.
			_tooltip = tooltip;
		}

		/// <summary>
		/// returns the ToolTip
		/// </summary>
		public string ToolTip
		{
			get { return _tooltip; }
		}
	}

	/// <summary>
	/// CommandTextAttribute defines the text of a command for use in 
	/// the creation of a <c>RoutedCommand</c>.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class CommandTextAttribute : Attribute
	{
		private string _commandText = "";

		/// <summary>
		/// Instantiate CommandTextAttribute
		/// </summary>
		/// <param name="commandText"></param>
		public CommandTextAttribute(string commandText)
		{
			// Stored as given, so a null argument replaces the empty default with null.
			_commandText = commandText;
		}

		/// <summary>
		/// returns the Text mehtod name
		/// </summary>
		public string CommandText
		{
			get { return _commandText; }
		}
	}
}
