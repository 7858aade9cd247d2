using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Newtonsoft.Json;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
/// <summary>
/// Событие о текущих банах плеера
/// </summary>
sealed public class BanStatus : ServerEvent {
	/// <summary>
	/// All current bans; the event carries the complete set in one array.
	/// </summary>
	public Ban[] bans;
	public string cmd = "Player.banStatus";
	
	
}
}
