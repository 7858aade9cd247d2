using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Отправляет жалобу на видос
/// </summary>
public class Report : ClientRequest {
	/// <summary>
	/// Optional; no rule applies, so a null or empty reason passes validation.
	/// </summary>
	public  string reason;
	public  string videoId;
	/// <summary>
	/// The command name differs from the class name; the validator checks "PlayerVideo.sendReport".
	/// </summary>
	public string cmd = "PlayerVideo.sendReport";
	
	
			/*
		* Структура ответа.
		* В ответе присылается подтверждение отправки жалобы
		*/
	sealed public class OnSuccess : ServerResponse {
		/// <summary>
		/// Carries only the command name as confirmation.
		/// </summary>
		public string cmd = "PlayerVideo.sendReportOk";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		public string cmd = "PlayerVideo.sendReportError";
		/*
			* Код ошибки – 1 плеер не найден;  2 - нельзя отправить жалобу на собственный видос; 3 -  гостю запрещен доступ; 4 -  видос не найден
			*/
		public enum Errors {
			/*
		* 1 плеер не найден;
*/
			PlayerNotFound = 1,
			/*
		* 2 - нельзя отправить жалобу на собственный видос;
*/
			CreateReportToYourself = 2,
			/*
		* 3 -  гостю запрещен доступ;
*/
			GuestAuth = 3,
			/*
		* 4 -  видос не найден
*/
			VideoNotFound = 4
	}
	
}
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<Report> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.sendReport");
			// Only videoId is required.
			RuleFor(_ => _.videoId).NotEmpty();
		}
	}
}
}
