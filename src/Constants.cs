/*
 * Exposes a fixed set of string names as read-only static properties. Each one returns the
 * Internal.Constants member of the same name unchanged.
 */
namespace Sage.AOF {
	public static class Constants {
		/// <summary>
		/// Nothing is stored in this class; every read is forwarded to the matching
		/// Internal.Constants member.
		/// </summary>
		public static string ParameterRow {
			get { return Internal.Constants.ParameterRow; }
		}

		public static string Session {
			get { return Internal.Constants.Session; }
		}

		public static string Suite {
			get { return Internal.Constants.Suite; }
		}

		public static string Validator {
			get { return Internal.Constants.Validator; }
		}

		public static string Warning {
			get { return Internal.Constants.Warning; }
		}

		public static string Save {
			get { return Internal.Constants.Save; }
		}

		public static string Formatted {
			get { return Internal.Constants.Formatted; }
		}

		public static string StringFormatter {
			get { return Internal.Constants.StringFormatter; }
		}

		public static string RaiseSaveforSettingsCoordinator {
			get { return Internal.Constants.RaiseSaveforSettingsCoordinator; }
		}

		public static string IsDirty {
			get { return Internal.Constants.IsDirty; }
		}

		public static string GetCurrentNotes {
			get { return Internal.Constants.GetCurrentNotes; }
		}

		public static string GetCurrentAttachments {
			get { return Internal.Constants.GetCurrentAttachments; }
		}

		public static string GetCurrentRowAttachments {
			get { return Internal.Constants.GetCurrentRowAttachments; }
		}

		public static string GetCurrentRowNotes {
			get { return Internal.Constants.GetCurrentRowNotes; }
		}

		/// <summary>
		/// New members should follow the same pattern: a static getter that returns the
		/// Internal.Constants member of the same name.
		/// </summary>
		public static string DataAccessExceptionHandler {
			get { return Internal.Constants.DataAccessExceptionHandler; }
		}
	}
}
