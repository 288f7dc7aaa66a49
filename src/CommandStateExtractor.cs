/*
 * Turns a message-board reply into a CommandState by deserializing the return parameter named
 * CommandState on the success that matches successId.
 */
using System.Xml.Serialization;
using Sage.Messaging;
using Sage.Diagnostics;
using Sage.LS1.Messaging;

namespace Sage.AOF {
	public sealed class CommandStateExtractor {
		private CommandStateExtractor() { }

		public static CommandState GetCommandState(string successId, string xml) {
			// CommandState itself defaults to enabled and visible, so all three flags are cleared
			// here. A reply without exactly one success, or one that deserializes to null, then
			// yields a disabled, hidden, unchecked command.
			CommandState commandState = new CommandState();
			commandState.Enabled = false;
			commandState.Visible = false;
			commandState.Checked = false;

			MessageResponseCollection successes = new MessageResponseCollection(xml);

			if (successes.SuccessCount == 1) {
				//Message boards return with the status only containing one success
				//The GetState is the success Id
				string commandStateXml = successes.Successes.Find(successId).ReturnParams.Find("CommandState").Value;
				CommandState retrievedState = (CommandState)SettingsCoordinator.GenericDeserialize(commandStateXml, typeof(CommandState));
				if (retrievedState != null) {
					commandState = retrievedState;
				}
			}
			return commandState;
		}
	}
}
