/*
 * A server event with the Player.warningMessage command that carries one message string.
 */
namespace Sybenia.Server.Message.Client.Json.Current.Player {
	public sealed class WarningMessage : ServerEvent {
		public string cmd = "Player.warningMessage";
		public string msg;
	}
}
