using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Возвращает детальную информацию по видосу.
/// </summary>
sealed public class GetVideoV1 : ClientRequest {
	/// <summary>
	/// Must be non-null, non-empty and not whitespace, or Validate fails.
	/// </summary>
	public  string videoId;
	/// <summary>
	/// When true the server may also fill OnSuccess.profile; when left false the client should not
	/// rely on it.
	/// </summary>
	public  bool withProfile = false;
	/// <summary>
	/// The validator checks this exact value, so changing it here without changing the validator
	/// makes every instance of this request fail validation.
	/// </summary>
	public string cmd = "PlayerVideo.getVideoV1";
	
	
			/*
		* Структура ответа.
		* В ответе присылается детальная информация о видосе.
		*/
	sealed public class OnSuccess : ServerResponse {
		/// <summary>
		/// Detail record for the requested video.
		/// </summary>
		public  UserRelatedVideoInfo videoInfo;
		/// <summary>
		/// Filled only when the request asked for a profile.
		/// </summary>
		public  Profile profile;
		public string cmd = "PlayerVideo.getVideoOkV1";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		/// <summary>
		/// Command name the client matches to route a failed getVideoV1 reply to this type.
		/// </summary>
		public string cmd = "PlayerVideo.getVideoErrorV1";
		/*
			* Код ошибки по видосу 1 – видос не найден.
			*/
		public enum Errors {
			/*
		* Код ошибки по видосу 1 – видос не найден;
*/
			PlayerVideoNotFound = 1
	}
	
}
	/// <summary>
	/// One static validator is shared by all instances; rules are built once when the type is first
	/// used.
	/// </summary>
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<GetVideoV1> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.getVideoV1");
			// NotEmpty rejects null, "" and whitespace-only ids before anything is sent.
			RuleFor(_ => _.videoId).NotEmpty();
		}
	}
}
}
