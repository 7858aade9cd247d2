/*
 * A server event carrying details, gallery and profile payloads together under one command text,
 * with no validator.
 */
using System;
using Sybenia.Server.Message.Client.Json.Current.Payload.Player;

namespace Sybenia.Server.Message.Client.Json.Current.Player {
    public sealed class ProfileUpdated : ServerEvent {
        public String cmd = "Player.profileUpdated";
        public Details details;
        public Gallery gallery;
        public Profile profile;
    }
}
