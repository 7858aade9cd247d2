/*
 * Server event that hands clients a Ban payload, told apart from other messages by its fixed cmd
 * value.
 */
using FluentValidation;
using Sybenia.Server.Message.Client.Json.Current.Payload;

namespace Sybenia.Server.Message.Client.Json.Current.Broadcast
{
    /// <summary>
    /// Пользователь был забанен
    /// </summary>
    public sealed class Banned: ServerEvent
    {
        #region Event

        public string cmd =  "Broadcast.banned";
        
        public Ban ban;
        
        #endregion
    }
}
