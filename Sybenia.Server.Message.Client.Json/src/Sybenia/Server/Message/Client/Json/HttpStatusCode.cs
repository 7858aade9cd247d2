/*
 * Members carry explicit numeric codes from 200 to 499, so the default 0 matches none.
 */
namespace Sybenia.Server.Message.Client.Json
{
  public enum HttpStatusCode
  {
    OkResponse = 200,
    ErrorResponse = 400,
    InvalidSession = 401,
    ParseError = 460,
    WrongVersion = 461,
    UnexpectedError = 499
  }
}
