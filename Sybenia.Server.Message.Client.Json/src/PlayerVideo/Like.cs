using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Ставит лайк указанному видосу
/// </summary>
sealed public class Like : ClientRequest {
	/// <summary>
	/// The id of the video to like; it must be non-empty.
	/// </summary>
	public  string playerVideoId;
	/// <summary>
	/// Kept in step with the validator's Equal check; a mismatch fails every request.
	/// </summary>
	public string cmd = "PlayerVideo.like";
	
	
			/*
		* Структура ответа.
		* В ответе присылается информация о кол-ве просмотров и лайков и дизлайков о данном видосе
		*/
	sealed public class OnSuccess : ServerResponse {
		/// <summary>
		/// Fresh view, like and dislike counts after the like is applied.
		/// </summary>
		public  VideoStat videoStat;
		public string cmd = "PlayerVideo.likeOk";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		/// <summary>
		/// Reply name for a failed like; the Errors codes below apply to it.
		/// </summary>
		public string cmd = "PlayerVideo.likeError";
		/*
			* Код ошибки 1- гостю нельзя делать это действие; 2 – видос не найден; 3 - нельзя лайкнуть платное видео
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
		* 3 - нельзя лайкнуть платное видео
*/
			CanNotLikePaidVideo = 3
	}
	
}
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<Like> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.like");
			// Rejects null, empty or whitespace ids.
			RuleFor(_ => _.playerVideoId).NotEmpty();
		}
	}
}
}
