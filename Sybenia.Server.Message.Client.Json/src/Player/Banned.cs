/*
 * Server event that carries a single ban of the player under the command name Player.banned.
 */
using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Newtonsoft.Json;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
sealed public class Banned : ServerEvent {
	public  Ban ban;
	public string cmd = "Player.banned";
	
	
}
}
