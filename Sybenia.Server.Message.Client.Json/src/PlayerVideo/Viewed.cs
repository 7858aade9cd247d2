using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Отмечает просмотр видоса
/// </summary>
sealed public class Viewed : ClientRequest {
	/// <summary>
	/// Id of the watched video; must be non-empty.
	/// </summary>
	public  string playerVideoId;
	/// <summary>
	/// Must equal the validator's literal.
	/// </summary>
	public string cmd = "PlayerVideo.viewed";
	
	
			/*
		* Структура ответа.
		* В ответе присылается информация о кол-ве просмотров и лайках и дизлайков видосу
		*/
	sealed public class OnSuccess : ServerResponse {
		/// <summary>
		/// Counts that include this view.
		/// </summary>
		public  VideoStat videoStat;
		public string cmd = "PlayerVideo.viewedOk";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		/// <summary>
		/// The only code is 1, video not found.
		/// </summary>
		public string cmd = "PlayerVideo.viewedError";
		/*
			* Код ошибки – 1 видос не найден;
			*/
		public enum Errors {
			/*
		* 1 видос не найден;
*/
			PlayerVideoNotFound = 1
	}
	
}
	/// <summary>
	/// Built once and shared by every Viewed request.
	/// </summary>
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<Viewed> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.viewed");
			// Rejects null, empty or whitespace ids.
			RuleFor(_ => _.playerVideoId).NotEmpty();
		}
	}
}
}
