using System.Collections.Generic;

using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.Comment;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Возвращает последние комментарии видосу с указанным идентификатором
/// </summary>
sealed public class LastComments : ClientRequest {
	public  string videoId;
	/// <summary>
	/// Optional; the validator places no rule on it, so null is allowed.
	/// </summary>
	public  string referencedCommentId;
	/// <summary>
	/// Defaults to 0, which the validator rejects, so callers must set a positive count.
	/// </summary>
	public  int count = 0;
	public  bool includeProfiles = false;
	/// <summary>
	/// Must equal the string the validator compares against, or the request is always invalid.
	/// </summary>
	public string cmd = "PlayerVideo.lastComments";
	
	
			/*
		* Структура ответа.
		* В ответе присылается информация о последних комментариях, если они есть; 
		* Если комментариев нет, то пустой список.
		*/
	sealed public class OnSuccess : ServerResponse {
		/// <summary>
		/// An empty list, not an error, means the video has no comments.
		/// </summary>
		public List<CommentViewInfo> lastComments;
		/// <summary>
		/// Sent alongside the comments, but filled independently of includeProfiles.
		/// </summary>
		public List<string> purchasedUsers;
		/// <summary>
		/// Expected only when includeProfiles was true.
		/// </summary>
		public List<Profile> userProfiles;
		public string cmd = "PlayerVideo.lastCommentsOk";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		public string cmd = "PlayerVideo.lastCommentsError";
		/*
			* Код ошибки по видосу 1 – видос не найден; 2- плеер не найден; 3- гостю нельзя делать это действие; 4- плеер не является участником видоса
			*/
		public enum Errors {
			/*
		* 1- видос не найден
*/
			VideoNotFound = 1,
			/*
		* 2- плеер не найден;
*/
			PlayerNotFound = 2,
			/*
		* 3- гостю нельзя делать это действие;
*/
			GuestAuth = 3,
			/*
		* 4- плеер не является участником видоса
*/
			EntityMismatch = 4
	}
	
}
	/// <summary>
	/// Shared, stateless validator built once for all LastComments requests.
	/// </summary>
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<LastComments> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.lastComments");
			RuleFor(_ => _.videoId).NotEmpty();
			// Zero or negative counts fail here, e.g. count = 0 gives a validation error.
			RuleFor(_ => _.count).GreaterThan(0);
		}
	}
}
}
