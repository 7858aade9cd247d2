/*
 * The enum is marked obsolete, so every use draws a build warning; values run 1 to 10, so the
 * default 0 matches no member.
 */
using System;

namespace Sybenia.Server.Message.Client.Json.Current.Payload.Broadcast
{
  [Obsolete("This Category deprecated, please use BaseCategory instead.")]
  public enum Category
  {
    Makeup = 1,
    EyeMakeup = 2,
    LipsMakeup = 3,
    HairStyling = 4,
    Nails = 5,
    SkinCare = 6,
    Fashion = 7,
    Looks = 8,
    LifeStyle = 9,
    Other = 10
  }
}
