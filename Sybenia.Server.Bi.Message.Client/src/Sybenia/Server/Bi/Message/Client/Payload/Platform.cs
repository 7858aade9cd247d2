/*
 * Client platforms as explicit ints 0 to 5; Undefined is 0, the default value.
 */
using System;

namespace Sybenia.Server.Bi.Message.Client.Payload
{
    public enum Platform : Int32
    {
        Undefined = 0,
        Ios = 1,
        Android = 2,
        WebDesktop = 3,
        WebMobileIos = 4,
        WebMobileAndroid = 5
    }
}
