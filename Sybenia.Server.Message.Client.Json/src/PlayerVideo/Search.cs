using Sybenia.Server.Message.Client.Json.Current;
using Sybenia.Server.Message.Client.Json.Current.Payload;
using Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.PlayerVideo {
/// <summary>
/// Поиск видосов по шаблону и категориям
/// </summary>
sealed public class Search : ClientRequest {
	public  string pattern;
	/// <summary>
	/// No rule applies; null or empty means no category filter is sent.
	/// </summary>
	public  string[] categories;
	/*
*Признак с какой записи начинать вывод.
*/
	public  int startFrom;
	/*
*Сколько записей вывести.
*/
	public  int count;
	/// <summary>
	/// Both sort fields are enums without rules, so their default values are sent when left unset.
	/// </summary>
	public  SortBy sortBy;
	public  SortOrder sortOrder;
	public  bool withTotalCount = false;
	public  bool withProfiles = false;
	/// <summary>
	/// Asks the server to fill OnSuccess.categoryStats.
	/// </summary>
	public  bool withCategoryStats = false;
	public string cmd = "PlayerVideo.search";
	
	
			/*
		* Структура ответа.
		* В ответе присылается готовый список видосов, выбранный по фильтру и общий результат
		*/
	sealed public class OnSuccess : ServerResponse {
		public UserRelatedVideoInfo[] videos;
		public Profile[] profiles;
		public FilterCategoryStat[] categoryStats;
		/// <summary>
		/// Nullable; filled only when withTotalCount was set.
		/// </summary>
		public int? totalCount;
		public string cmd = "PlayerVideo.searchOk";
	}
	
	/*
		* Структура ответа.
		* В ответе присылается код ошибки.
		*/
	sealed public class OnError : ServerErrorResponse {
		/// <summary>
		/// Reply name for a failed search; EmptyFields is its only code.
		/// </summary>
		public string cmd = "PlayerVideo.searchError";
		/*
			* Код ошибки – 1 все поля пустые
			*/
		public enum Errors {
			/*
		* 1 все поля пустые
*/
			EmptyFields = 1
	}
	
}
	private  static readonly  Validator SelfValidator = new  Validator ();
	public  override ValidationResult Validate() {
		return SelfValidator.Validate(this);
	}
	sealed private class Validator : AbstractRequestValidator<Search> {
		public Validator() {
			RuleFor(_ => _.cmd).Equal("PlayerVideo.search");
			// A pattern is always required by this validator, even when categories are given.
			RuleFor(_ => _.pattern).NotEmpty();
			// Zero-based offset: startFrom = 0 with count = 25 returns the first 25 matches.
			RuleFor(_ => _.startFrom).GreaterThanOrEqualTo(0);
			RuleFor(_ => _.count).GreaterThan(0);
		}
	}
}
}
