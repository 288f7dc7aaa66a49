using System;
using System.Collections;
using System.ComponentModel;
using Sage.Diagnostics;

namespace Sage.AOF
{
	/// <summary>
	/// Defines an agent that can contain multiple child-agents.
	/// </summary>
	[Description("Used to combine and sequence a set of sub-agents"),
	Category("Configuration")]
	public class CompositeAgent : Agent, IDisposable
	{
		internal readonly ArrayList _subAgents = new ArrayList();

		/// <summary>
		/// Initializes a new instance of the <see cref="Sage.AOF.CompositeAgent"/> class.
		/// </summary>
		public CompositeAgent() : base()
		{
		}

		/// <summary>
		/// Release resources.
		/// </summary>
		~CompositeAgent()
		{
			// The finalizer passes false, so sub-agents are not disposed from the finalizer
			// thread.
			Dispose(false);
		}

		/// <summary>
		/// Calls <see cref="Sage.AOF.IAgent.Dispose"/> for all SubAgents.
		/// </summary>
		/// <param name="disposing">flag to know if user called explicitly revoked</param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				// Every sub-agent must implement IDisposable; otherwise the cast throws
				// InvalidCastException.
				foreach (IAgent agent in _subAgents)
				{
					((IDisposable)agent).Dispose();
				}

			}
		}

		/// <summary>
		///This method is made the same as List.Add().
		/// </summary>
		#region Public Methods

		public void AddAgent(IAgent agent)
		{
			// There is no null or duplicate check, so the same agent added twice is activated
			// twice.
			_subAgents.Add(agent);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets the collection of <see cref="Sage.AOF.IAgent">agent</see> objects added to this 
		/// <see cref="Sage.AOF.CompositeAgent"/>
		/// </summary>
		[Browsable(false)]
		public ArrayList SubAgents
		{
			get { return _subAgents; }
		}
		#endregion

		#region Private/Protected Methods

		/// <summary>
		/// Sequentially calls <see cref="Sage.AOF.IAgent.Activate"/> for added subAgents.
		/// </summary>
		protected override void OnActivate()
		{
			foreach (IAgent subAgent in _subAgents)
			{
				// Sub-agents share the composite's working set and run in insertion order. An
				// exception escaping one stops the remaining sub-agents.
				subAgent.Activate(workingSet);
			}
		}

		#endregion
	}
}
