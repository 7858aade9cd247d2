using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Возвращает последние просмотренные текущим пользователем видосы
/// </summary>
sealed public class ListByRecentViews : ClientRequest {
	/*
*Признак с какой записи начинать вывод.
*/
	public  int startFrom;
	/*
*Сколько записей вывести.
*/
	public  int count;
	/// <summary>
	/// Asks the server to fill OnSuccess.profiles.
	/// </summary>
	public  bool withProfiles = false;
	/// <summary>
	/// Asks the server to fill OnSuccess.totalCount; otherwise it may stay null.
	/// </summary>
	public  bool withTotalCount = false;
	public string cmd = "PlayerVideo.listByRecentViews";
	
	
			/*
		* Структура ответа.
		* В ответе присылается список детальной информации о видосах и общий результат
		*/
	sealed public class OnSuccess : ServerResponse {
		public  UserRelatedVideoInfo[] videosInfo;
		public  Profile[] profiles;
		/// <summary>
		/// Nullable so that an omitted total is distinct from a total of 0.
		/// </summary>
		public int? totalCount;
		public string cmd = "PlayerVideo.listByRecentViewsOk";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		/// <summary>
		/// No Errors enum is declared, so failures of this request carry no codes defined here.
		/// </summary>
		public string cmd = "PlayerVideo.listByRecentViewsError";
	}
	
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<ListByRecentViews> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.listByRecentViews");
			// startFrom is a zero-based offset; 0 is the first record and negatives fail.
			RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
			// Example: startFrom = 20 with count = 10 requests records 20 through 29.
			RuleFor(_ => _.count).GreaterThan(0);
		}
	}
}
}
