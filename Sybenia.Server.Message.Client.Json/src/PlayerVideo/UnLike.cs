using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Убирает лайк с указанного видоса.
/// </summary>
sealed public class UnLike : ClientRequest {
	/// <summary>
	/// Id of the video to remove the like from; must be non-empty.
	/// </summary>
	public  string playerVideoId;
	/// <summary>
	/// Must match the validator's literal, or every UnLike fails validation.
	/// </summary>
	public string cmd = "PlayerVideo.unLike";
	
	
			/*
		* Структура ответа.
		* В ответе присылается информация о кол-ве просмотров и лайков и дизлайков о данном видосе
		*/
	sealed public class OnSuccess : ServerResponse {
		/// <summary>
		/// Counts after the like has been removed.
		/// </summary>
		public  VideoStat videoStat;
		public string cmd = "PlayerVideo.unLikeOk";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		/// <summary>
		/// Codes mirror Like's: 1 guest, 2 not found, 3 paid video.
		/// </summary>
		public string cmd = "PlayerVideo.unLikeError";
		/*
			* Код ошибки 1- гостю нельзя делать это действие; 2 – видос не найден; 3 - нельзя дизлайкнуть платное видео
			*/
		public enum Errors {
			/*
		* 1- гостю нельзя делать это действие;
*/
			GuestAuth = 1,
			/*
		* 2 – видос не найден;
*/
			PlayerVideoNotFound = 2,
			/*
		* 3 - нельзя дизлайкнуть платное видео
*/
			CanNotUnLikePaidVideo = 3
	}
	
}
	/// <summary>
	/// Built once and reused for every UnLike.
	/// </summary>
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<UnLike> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.unLike");
			// Rejects null, empty or whitespace ids.
			RuleFor(_ => _.playerVideoId).NotEmpty();
		}
	}
}
}
