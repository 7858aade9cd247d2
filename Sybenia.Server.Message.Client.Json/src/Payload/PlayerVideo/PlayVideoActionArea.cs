namespace Sybenia.Server.Message.Client.Json.Current.Payload.PlayerVideo
{
  /// <summary>
  /// Определяет с какой части рейтинга наблюдалось открытие страницы просмотра видео
  /// </summary>
  public enum PlayVideoActionArea
  {
    /// <summary>
    /// Explicit values keep recorded opening areas stable across reordering.
    /// </summary>
    Undefined = 0,
    Lobby = 1,
    UserProfile = 2,
    Search = 3,
    Category = 4
  }
}
