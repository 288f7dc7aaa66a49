namespace Sage.AOF {
	/// <summary>
	/// This class is simply a container for UI relevant captured from messages into a <see cref="Sage.AOF.WorkingSet">WorkingSet</see>.
	/// </summary>
	public class CommandState {
		/// <summary>
		/// A new instance is enabled, visible, and unchecked. CommandStateExtractor sets all three
		/// to false for its fallback, so the two defaults differ.
		/// </summary>
		private bool _enabled = true;
		private bool _visible = true;
		private bool _checked;

		///<summary>
		/// The enabled property contains a hint of how a command should be enabled to a client.
		/// 
		/// A true value means that the command 
		/// should be enabled.  A false value means that the command should not be enabled.  
		/// Also, be aware that a client can choose to ignore the value set and take its 
		/// default action.
		///</summary>
		public bool Enabled {
			get { return _enabled; }
			set { _enabled = value; }
		}
		///<summary>
		/// The visible property contains a hint of how a control should be displayed to a client.
		/// 
		/// A true value means that the command 
		/// should be visible.  A false value means that the command should not be visible.  
		/// Also, be aware that a client can choose to ignore the value set and take its 
		/// default action.
		///</summary>
		public bool Visible {
			get { return _visible; }
			set { _visible = value; }
		}
		///<summary>
		/// The checked property contains a hint of how a command should be checked to a client.
		/// 
		/// A true value means that the command 
		/// should be checked.  Also, be aware that a client can choose to ignore the value set and take its 
		/// default action.
		///</summary>
		public bool Checked {
			get { return _checked; }
			set { _checked = value; }
		}
	}
}
