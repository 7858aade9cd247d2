using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Возвращает список видосов для воспроизведения после указанного видоса.
/// </summary>
sealed public class PlayNextVideoList : ClientRequest {
	/// <summary>
	/// No rule checks it; the value is echoed back in OnSuccess.filter.
	/// </summary>
	public  string filter;
	/// <summary>
	/// Id of the video after which playback continues; must be non-empty.
	/// </summary>
	public  string fromPlayVideo;
	/// <summary>
	/// Enum value; the validator places no constraint on it.
	/// </summary>
	public  PlayVideoActionArea actionArea;
	/*
*Признак с какой записи начинать вывод.
*/
	public  int startFrom;
	/*
*Сколько записей вывести.
*/
	public  int count;
	public string cmd = "PlayerVideo.playNextVideoList";
	
	
			/*
		* Структура ответа.
		* В ответе присылается готовый список видосов, выбранный по фильтру
		*/
	sealed public class OnSuccess : ServerResponse {
		/// <summary>
		/// Lets the client match a reply to the filter it asked for.
		/// </summary>
		public string filter;
		public VideoWithProfile[] videosInfo;
		public string cmd = "PlayerVideo.playNextVideoListOk";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		/// <summary>
		/// No error codes are declared for this request.
		/// </summary>
		public string cmd = "PlayerVideo.playNextVideoListError";
	}
	
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<PlayNextVideoList> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.playNextVideoList");
			// startFrom has no rule here, unlike the other list requests, so a negative value
			// passes validation.
			RuleFor(_ => _.count).GreaterThan(0);
			RuleFor(_ => _.fromPlayVideo).NotEmpty();
		}
	}
}
}
