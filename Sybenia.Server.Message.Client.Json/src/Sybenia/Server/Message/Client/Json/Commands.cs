/*
 * Holds the fixed command-name strings, grouped into nested static classes by feature area. Each
 * nested class declares a private prefix ending in a dot and builds each public name by appending
 * a suffix to it, so Auth.login has the value "Auth.login" and Gift.list has the value
 * "Gift.list". Most operations appear as a triple: a base name, then the same name with Ok
 * appended and with Error appended. Some names stand alone, and a few sets add a Response or other
 * extra form. Because all members are const, the C# compiler joins prefix and suffix at compile
 * time, and code that references them embeds the resulting text, so changing a value means
 * rebuilding every assembly that uses it.
 */
namespace Sybenia.Server.Message.Client.Json
{
    /// <summary>
    /// Static, holding only nested static classes and constants, so nothing here keeps state or
    /// needs setup. A name is read through its path: Commands.Chat.sendMessage yields
    /// "Chat.sendMessage". Because the values are compile-time constants, they can serve as case
    /// labels in a C# switch and as attribute arguments, which static readonly fields could not.
    /// </summary>
    public static class Commands
    {
        /// <summary>
        /// The three Introduce names sit directly on Commands with no prefix, so their values are
        /// the bare words "Introduce", "IntroduceOk" and "IntroduceError". By contrast, every name
        /// inside the nested classes starts with its group name and a dot.
        /// </summary>
        public const string Introduce = "Introduce";
        public const string IntroduceOk = "IntroduceOk";
        public const string IntroduceError = "IntroduceError";


        /// <summary>
        /// Auth keeps several generations of the same operations side by side: an unversioned login
        /// set plus V2 and V3 forms. Each generation has its own distinct values, so all of them
        /// can be referenced at the same time.
        /// </summary>
        public static class Auth
        {
            /// <summary>
            /// Private, so code outside Auth cannot build names from it and has to use the finished
            /// constants. The trailing dot belongs to the prefix, which is why each suffix below
            /// starts with a letter. Changing this one string changes the value of every Auth name
            /// at once.
            /// </summary>
            private const string prefix = "Auth.";

            /// <summary>
            /// Shows the common triple: "Auth.auth", "Auth.authOk" and "Auth.authError". The two
            /// extra names are the base name with Ok or Error appended and nothing else altered.
            /// </summary>
            public const string auth = prefix + "auth";
            public const string authOk = prefix + "authOk";
            public const string authError = prefix + "authError";

            /// <summary>
            /// The guest set has the same triple shape, and its values, such as "Auth.authGuestOk",
            /// differ from the plain auth set only by the Guest word.
            /// </summary>
            public const string authGuest = prefix + "authGuest";
            public const string authGuestOk = prefix + "authGuestOk";
            public const string authGuestError = prefix + "authGuestError";

            public const string registration = prefix + "registration";
            public const string registrationOk = prefix + "registrationOk";
            public const string registrationError = prefix + "registrationError";

            /// <summary>
            /// simpleRegistration and the V2 set below exist as separate names. The V2 set places
            /// its version tag before Ok and Error, giving "Auth.simpleRegistrationV2Ok", whereas
            /// loginV2 further down places it after.
            /// </summary>
            public const string simpleRegistration = prefix + "simpleRegistration";
            public const string simpleRegistrationOk = prefix + "simpleRegistrationOk";
            public const string simpleRegistrationError = prefix + "simpleRegistrationError";

            /// <summary>
            /// This set has four names instead of three. Beside Ok and Error it adds
            /// "Auth.simpleRegistrationV2Response", so code handling this operation has one more
            /// value to account for than the usual triple.
            /// </summary>
            public const string simpleRegistrationV2 = prefix + "simpleRegistrationV2";
            public const string simpleRegistrationV2Response = prefix + "simpleRegistrationV2Response";
            public const string simpleRegistrationV2Ok = prefix + "simpleRegistrationV2Ok";
            public const string simpleRegistrationV2Error = prefix + "simpleRegistrationV2Error";

            /// <summary>
            /// These three stand alone, with no Ok or Error partner anywhere in the group. Their
            /// values are simply "Auth.needLogin", "Auth.moreSessions" and "Auth.forceUpdate".
            /// </summary>
            public const string needLogin = prefix + "needLogin";
            public const string moreSessions = prefix + "moreSessions";
            public const string forceUpdate = prefix + "forceUpdate";

            public const string login = prefix + "login";
            public const string loginOk = prefix + "loginOk";
            public const string loginError = prefix + "loginError";
            /// <summary>
            /// A fourth name in the unversioned login set besides Ok and Error, with the value
            /// "Auth.loginNeedOverride".
            /// </summary>
            public const string loginNeedOverride = prefix + "loginNeedOverride";

            /// <summary>
            /// logoutByUser has an Ok form but no Error form in this group, and forceLogout has
            /// neither, so not every base name here comes with the full triple.
            /// </summary>
            public const string logoutByUser = prefix + "logoutByUser";
            public const string logoutByUserOk = prefix + "logoutByUserOk";
            public const string forceLogout = prefix + "forceLogout";


            /// <summary>
            /// In the V2 login set the version tag follows Ok and Error, giving "Auth.loginOkV2"
            /// and "Auth.loginErrorV2" rather than "Auth.loginV2Ok". The placement varies between
            /// sets, so take names from these constants instead of assembling them from parts.
            /// </summary>
            public const string loginV2 = prefix + "loginV2";
            public const string loginOkV2 = prefix + "loginOkV2";
            public const string loginErrorV2 = prefix + "loginErrorV2";

            /// <summary>
            /// The V3 set keeps the V2 ordering for Ok and Error ("Auth.loginOkV3"), but its
            /// Response name puts the tag first ("Auth.loginV3Response"), so two orderings appear
            /// within one set.
            /// </summary>
            public const string loginV3 = prefix + "loginV3";
            public const string loginV3Response = prefix + "loginV3Response";
            public const string loginOkV3 = prefix + "loginOkV3";
            public const string loginErrorV3 = prefix + "loginErrorV3";
        }

        /// <summary>
        /// Banner holds list triples in two versions, subscribe and unsubscribe triples, a
        /// standalone updated name and a videoWatched triple.
        /// </summary>
        public static class Banner
        {
            /// <summary>
            /// Joined at compile time with each suffix, so list becomes "Banner.list". The same
            /// suffix under Gift or Masterclass yields "Gift.list" or "Masterclass.list", and only
            /// the prefix keeps these groups' values apart.
            /// </summary>
            private const string prefix = "Banner.";

            public const string list = prefix + "list";
            public const string listOk = prefix + "listOk";
            public const string listError = prefix + "listError";

            /// <summary>
            /// The version tag comes after Ok and Error, as in loginV2: "Banner.listOkV2" and
            /// "Banner.listErrorV2".
            /// </summary>
            public const string listV2 = prefix + "listV2";
            public const string listOkV2 = prefix + "listOkV2";
            public const string listErrorV2 = prefix + "listErrorV2";

            /// <summary>
            /// subscribe and unsubscribe form two parallel triples. Their values,
            /// "Banner.subscribe" and "Banner.unsubscribe", differ only by the un at the start of
            /// the suffix.
            /// </summary>
            public const string subscribe = prefix + "subscribe";
            public const string subscribeOk = prefix + "subscribeOk";
            public const string subscribeError = prefix + "subscribeError";

            public const string unsubscribe = prefix + "unsubscribe";
            public const string unsubscribeOk = prefix + "unsubscribeOk";
            public const string unsubscribeError = prefix + "unsubscribeError";

            /// <summary>
            /// Standalone name, with the value "Banner.updated" and no Ok or Error partner.
            /// </summary>
            public const string updated = prefix + "updated";


            public const string videoWatched = prefix + "videoWatched";
            public const string videoWatchedOk = prefix + "videoWatchedOk";
            public const string videoWatchedError = prefix + "videoWatchedError";
        }

        /// <summary>
        /// Blog holds four triples whose suffixes all begin with get. Its getList is
        /// "Blog.getList", which differs from "Category.getList" and "Replay.getList" only through
        /// the prefix.
        /// </summary>
        public static class Blog
        {
            private const string prefix = "Blog.";

            public const string getOne = prefix + "getOne";
            public const string getOneOk = prefix + "getOneOk";
            public const string getOneError = prefix + "getOneError";

            public const string getList = prefix + "getList";
            public const string getListOk = prefix + "getListOk";
            public const string getListError = prefix + "getListError";

            public const string getCategoryList = prefix + "getCategoryList";
            public const string getCategoryListOk = prefix + "getCategoryListOk";
            public const string getCategoryListError = prefix + "getCategoryListError";

            public const string getRelatedList = prefix + "getRelatedList";
            public const string getRelatedListOk = prefix + "getRelatedListOk";
            public const string getRelatedListError = prefix + "getRelatedListError";
        }

        /// <summary>
        /// Broadcast mixes the usual triples with many standalone names. Several base names gain a
        /// past-tense companion (like and liked, chatBlock and chatBlocked, close and closed,
        /// sendGift and giftSent) that has no Ok or Error of its own.
        /// </summary>
        public static class Broadcast
        {
            private const string prefix = "Broadcast.";

            public const string create = prefix + "create";
            public const string createOk = prefix + "createOk";
            public const string createError = prefix + "createError";

            public const string setOwner = prefix + "setOwner";
            public const string setOwnerOk = prefix + "setOwnerOk";
            public const string setOwnerError = prefix + "setOwnerError";

            /// <summary>
            /// ownerDisconnected and ownerConnected stand alone as a pair, with no base name and no
            /// Ok or Error forms.
            /// </summary>
            public const string ownerDisconnected = prefix + "ownerDisconnected";
            public const string ownerConnected = prefix + "ownerConnected";

            public const string findOwnActive = prefix + "findOwnActive";
            public const string findOwnActiveOk = prefix + "findOwnActiveOk";
            public const string findOwnActiveError = prefix + "findOwnActiveError";

            /// <summary>
            /// Four names: the like triple plus "Broadcast.liked". The extra name has no Ok or
            /// Error partner.
            /// </summary>
            public const string like = prefix + "like";
            public const string likeOk = prefix + "likeOk";
            public const string likeError = prefix + "likeError";
            public const string liked = prefix + "liked";

            /// <summary>
            /// The close set carries five names: the triple plus ownClosed and closed, valued
            /// "Broadcast.ownClosed" and "Broadcast.closed". Neither of the last two has Ok or
            /// Error forms.
            /// </summary>
            public const string close = prefix + "close";
            public const string closeOk = prefix + "closeOk";
            public const string closeError = prefix + "closeError";
            public const string ownClosed = prefix + "ownClosed";
            public const string closed = prefix + "closed";

            /// <summary>
            /// chatBlock adds chatBlocked as a fourth name. checkChatBlock just below is a separate
            /// triple whose values begin "Broadcast.checkChatBlock".
            /// </summary>
            public const string chatBlock = prefix + "chatBlock";
            public const string chatBlockOk = prefix + "chatBlockOk";
            public const string chatBlockError = prefix + "chatBlockError";
            public const string chatBlocked = prefix + "chatBlocked";

            public const string checkChatBlock = prefix + "checkChatBlock";
            public const string checkChatBlockOk = prefix + "checkChatBlockOk";
            public const string checkChatBlockError = prefix + "checkChatBlockError";

            /// <summary>
            /// Standalone. Player also declares a banned name, but the prefixes make the values
            /// "Broadcast.banned" and "Player.banned" different strings.
            /// </summary>
            public const string banned = prefix + "banned";

            /// <summary>
            /// The sendReport suffix recurs in Chat, Player, PlayerVideo and Replay. Each group's
            /// prefix turns it into a different value, such as "Broadcast.sendReport" here and
            /// "Chat.sendReport" in Chat.
            /// </summary>
            public const string sendReport = prefix + "sendReport";
            public const string sendReportOk = prefix + "sendReportOk";
            public const string sendReportError = prefix + "sendReportError";

            /// <summary>
            /// sendGift has a fourth name, giftSent, which reorders the words instead of adding a
            /// suffix. It therefore does not share the leading text "Broadcast.sendGift" with the
            /// other three.
            /// </summary>
            public const string sendGift = prefix + "sendGift";
            public const string sendGiftOk = prefix + "sendGiftOk";
            public const string sendGiftError = prefix + "sendGiftError";
            public const string giftSent = prefix + "giftSent";

            /// <summary>
            /// donateGift also exists under PlayerVideo. The values "Broadcast.donateGift" and
            /// "PlayerVideo.donateGift" are kept apart only by the prefix.
            /// </summary>
            public const string donateGift = prefix + "donateGift";
            public const string donateGiftOk = prefix + "donateGiftOk";
            public const string donateGiftError = prefix + "donateGiftError";

            public const string listPlayers = prefix + "listPlayers";
            public const string listPlayersOk = prefix + "listPlayersOk";
            public const string listPlayersError = prefix + "listPlayersError";

            /// <summary>
            /// Standalone, as is ownerStatUpdated below; neither has Ok or Error forms.
            /// </summary>
            public const string updatedStat = prefix + "updatedStat";


            /// <summary>
            /// findOwnLast and findOwnLastV1 exist side by side. The V1 set puts its tag after Ok
            /// and Error, giving "Broadcast.findOwnLastOkV1".
            /// </summary>
            public const string findOwnLast = prefix + "findOwnLast";
            public const string findOwnLastOk = prefix + "findOwnLastOk";
            public const string findOwnLastError = prefix + "findOwnLastError";

            public const string findOwnLastV1 = prefix + "findOwnLastV1";
            public const string findOwnLastOkV1 = prefix + "findOwnLastOkV1";
            public const string findOwnLastErrorV1 = prefix + "findOwnLastErrorV1";

            public const string preview = prefix + "preview";
            public const string previewOk = prefix + "previewOk";
            public const string previewError = prefix + "previewError";

            public const string updateBroadcastCreateInfo = prefix + "updateBroadcastCreateInfo";
            public const string updateBroadcastCreateInfoOk = prefix + "updateBroadcastCreateInfoOk";
            public const string updateBroadcastCreateInfoError = prefix + "updateBroadcastCreateInfoError";

            public const string ownerStatUpdated = prefix + "ownerStatUpdated";

            /// <summary>
            /// The likes and gifts timed-stat names form two triples. Replay declares its own
            /// getGiftsTimedStat, valued "Replay.getGiftsTimedStat", which differs from
            /// "Broadcast.getGiftsTimedStat" only in the prefix.
            /// </summary>
            public const string getLikesTimedStat = prefix + "getLikesTimedStat";
            public const string getLikesTimedStatOk = prefix + "getLikesTimedStatOk";
            public const string getLikesTimedStatError = prefix + "getLikesTimedStatError";

            public const string getGiftsTimedStat = prefix + "getGiftsTimedStat";
            public const string getGiftsTimedStatOk = prefix + "getGiftsTimedStatOk";
            public const string getGiftsTimedStatError = prefix + "getGiftsTimedStatError";
        }

        /// <summary>
        /// Category holds a single triple: "Category.getList", "Category.getListOk" and
        /// "Category.getListError".
        /// </summary>
        public static class Category
        {
            private const string prefix = "Category.";

            public const string getList = prefix + "getList";
            public const string getListOk = prefix + "getListOk";
            public const string getListError = prefix + "getListError";
        }

        /// <summary>
        /// Alongside full triples, Chat has a standalone newMessage, a myInfo pair without an Error
        /// form, and two standalone names for the turned-off and turned-on state.
        /// </summary>
        public static class Chat
        {
            private const string prefix = "Chat.";

            public const string sendMessage = prefix + "sendMessage";
            public const string sendMessageOk = prefix + "sendMessageOk";
            public const string sendMessageError = prefix + "sendMessageError";

            public const string newMessage = prefix + "newMessage";

            /// <summary>
            /// myInfo has an Ok form but no Error form, so its set has just two values:
            /// "Chat.myInfo" and "Chat.myInfoOk".
            /// </summary>
            public const string myInfo = prefix + "myInfo";
            public const string myInfoOk = prefix + "myInfoOk";

            public const string sendReport = prefix + "sendReport";
            public const string sendReportOk = prefix + "sendReportOk";
            public const string sendReportError = prefix + "sendReportError";

            /// <summary>
            /// These three parallel triples differ only in the words after getBroadcast, so values
            /// such as "Chat.getBroadcastMessagesByNumber" and "Chat.getBroadcastMessagesByTime"
            /// are easy to mix up when editing.
            /// </summary>
            public const string getBroadcastMessagesByNumber = prefix + "getBroadcastMessagesByNumber";
            public const string getBroadcastMessagesByNumberOk = prefix + "getBroadcastMessagesByNumberOk";
            public const string getBroadcastMessagesByNumberError = prefix + "getBroadcastMessagesByNumberError";

            public const string getBroadcastMessagesByTime = prefix + "getBroadcastMessagesByTime";
            public const string getBroadcastMessagesByTimeOk = prefix + "getBroadcastMessagesByTimeOk";
            public const string getBroadcastMessagesByTimeError = prefix + "getBroadcastMessagesByTimeError";

            public const string getBroadcastLastMessages = prefix + "getBroadcastLastMessages";
            public const string getBroadcastLastMessagesOk = prefix + "getBroadcastLastMessagesOk";
            public const string getBroadcastLastMessagesError = prefix + "getBroadcastLastMessagesError";


            /// <summary>
            /// turnOffMessages and turnOnMessages are mirrored triples. The two standalone names
            /// below, messagesTurnedOff and messagesTurnedOn, reuse the same words in a different
            /// order.
            /// </summary>
            public const string turnOffMessages = prefix + "turnOffMessages";
            public const string turnOffMessagesOk = prefix + "turnOffMessagesOk";
            public const string turnOffMessagesError = prefix + "turnOffMessagesError";

            public const string turnOnMessages = prefix + "turnOnMessages";
            public const string turnOnMessagesOk = prefix + "turnOnMessagesOk";
            public const string turnOnMessagesError = prefix + "turnOnMessagesError";

            public const string messagesTurnedOff = prefix + "messagesTurnedOff";
            public const string messagesTurnedOn = prefix + "messagesTurnedOn";


            /// <summary>
            /// The stem here is getBroadcastMessagesTimedStat, while Replay uses
            /// getMessagesTimedStat, so the two values differ in both prefix and suffix.
            /// </summary>
            public const string getBroadcastMessagesTimedStat = prefix + "getBroadcastMessagesTimedStat";
            public const string getBroadcastMessagesTimedStatOk = prefix + "getBroadcastMessagesTimedStatOk";
            public const string getBroadcastMessagesTimedStatError = prefix + "getBroadcastMessagesTimedStatError";
        }

        /// <summary>
        /// Config holds four triples, two of which are versions of the same home page sections
        /// list.
        /// </summary>
        public static class Config
        {
            private const string prefix = "Config.";

            public const string getGeneral = prefix + "getGeneral";
            public const string getGeneralOk = prefix + "getGeneralOk";
            public const string getGeneralError = prefix + "getGeneralError";

            public const string listHomePageSections = prefix + "listHomePageSections";
            public const string listHomePageSectionsOk = prefix + "listHomePageSectionsOk";
            public const string listHomePageSectionsError = prefix + "listHomePageSectionsError";

            /// <summary>
            /// Here the version tag comes before Ok and Error, giving
            /// "Config.listHomePageSectionsV1Ok", the opposite order to Banner.listOkV2.
            /// </summary>
            public const string listHomePageSectionsV1 = prefix + "listHomePageSectionsV1";
            public const string listHomePageSectionsV1Ok = prefix + "listHomePageSectionsV1Ok";
            public const string listHomePageSectionsV1Error = prefix + "listHomePageSectionsV1Error";

            public const string listSearchSuggestions = prefix + "listSearchSuggestions";
            public const string listSearchSuggestionsOk = prefix + "listSearchSuggestionsOk";
            public const string listSearchSuggestionsError = prefix + "listSearchSuggestionsError";
        }
        /// <summary>
        /// Error holds four standalone names and no triples. With the prefix they read
        /// "Error.parse", "Error.notSupportedVersion", "Error.unexpected" and
        /// "Error.unknownRequest".
        /// </summary>
        public static class Error
        {
            private const string prefix = "Error.";

            public const string parse = prefix + "parse";
            public const string notSupportedVersion = prefix + "notSupportedVersion";
            public const string unexpected = prefix + "unexpected";
            public const string unknownRequest = prefix + "unknownRequest";
        }

        /// <summary>
        /// Explore has a single triple built on the stem listVideoInThreeCategories, so its Ok form
        /// is "Explore.listVideoInThreeCategoriesOk".
        /// </summary>
        public static class Explore
        {
            private const string prefix = "Explore.";

            public const string listVideoInThreeCategories = prefix + "listVideoInThreeCategories";
            public const string listVideoInThreeCategoriesOk = prefix + "listVideoInThreeCategoriesOk";
            public const string listVideoInThreeCategoriesError = prefix + "listVideoInThreeCategoriesError";
        }

        /// <summary>
        /// Gift holds three triples, two of them description lookups whose suffixes differ only by
        /// the word Type.
        /// </summary>
        public static class Gift
        {
            private const string prefix = "Gift.";

            public const string getDescription = prefix + "getDescription";
            public const string getDescriptionOk = prefix + "getDescriptionOk";
            public const string getDescriptionError = prefix + "getDescriptionError";

            public const string getTypeDescription = prefix + "getTypeDescription";
            public const string getTypeDescriptionOk = prefix + "getTypeDescriptionOk";
            public const string getTypeDescriptionError = prefix + "getTypeDescriptionError";

            public const string list = prefix + "list";
            public const string listOk = prefix + "listOk";
            public const string listError = prefix + "listError";
        }

        /// <summary>
        /// Lobby consists mostly of triples for room lists, searching and single-room lookups, plus
        /// a few names that lack an Error form or stand alone.
        /// </summary>
        public static class Lobby
        {
            private const string prefix = "Lobby.";

            /// <summary>
            /// liveNowCountByCategories has an Ok form but no Error form, unlike liveNowList just
            /// below.
            /// </summary>
            public const string liveNowCountByCategories = prefix + "liveNowCountByCategories";
            public const string liveNowCountByCategoriesOk = prefix + "liveNowCountByCategoriesOk";

            public const string liveNowList = prefix + "liveNowList";
            public const string liveNowListOk = prefix + "liveNowListOk";
            public const string liveNowListError = prefix + "liveNowListError";

            /// <summary>
            /// roomNewList, roomTrendingList and roomSearchList are parallel triples. Their values,
            /// such as "Lobby.roomTrendingListOk", differ only in the middle word.
            /// </summary>
            public const string roomNewList = prefix + "roomNewList";
            public const string roomNewListOk = prefix + "roomNewListOk";
            public const string roomNewListError = prefix + "roomNewListError";

            public const string roomTrendingList = prefix + "roomTrendingList";
            public const string roomTrendingListOk = prefix + "roomTrendingListOk";
            public const string roomTrendingListError = prefix + "roomTrendingListError";

            public const string roomSearchList = prefix + "roomSearchList";
            public const string roomSearchListOk = prefix + "roomSearchListOk";
            public const string roomSearchListError = prefix + "roomSearchListError";



            public const string getSearchCount = prefix + "getSearchCount";
            public const string getSearchCountOk = prefix + "getSearchCountOk";
            public const string getSearchCountError = prefix + "getSearchCountError";

            /// <summary>
            /// roomList has only an Ok form, and roomUpdated and roomClosed below stand alone.
            /// </summary>
            public const string roomList = prefix + "roomList";
            public const string roomListOk = prefix + "roomListOk";

            public const string roomUpdated = prefix + "roomUpdated";
            public const string roomClosed = prefix + "roomClosed";

            /// <summary>
            /// roomSendReport keeps the room stem, so its value is "Lobby.roomSendReport", unlike
            /// the plain sendReport suffix used in other groups.
            /// </summary>
            public const string roomSendReport = prefix + "roomSendReport";
            public const string roomSendReportOk = prefix + "roomSendReportOk";
            public const string roomSendReportError = prefix + "roomSendReportError";

            public const string getRoom = prefix + "getRoom";
            public const string getRoomOk = prefix + "getRoomOk";
            public const string getRoomError = prefix + "getRoomError";

            /// <summary>
            /// getRoom and getPlayerRoom are separate triples. The extra word sits in the middle,
            /// so "Lobby.getPlayerRoom" does not begin with "Lobby.getRoom".
            /// </summary>
            public const string getPlayerRoom = prefix + "getPlayerRoom";
            public const string getPlayerRoomOk = prefix + "getPlayerRoomOk";
            public const string getPlayerRoomError = prefix + "getPlayerRoomError";


            public const string getOwnBroadcast = prefix + "getOwnBroadcast";
            public const string getOwnBroadcastOk = prefix + "getOwnBroadcastOk";
            public const string getOwnBroadcastError = prefix + "getOwnBroadcastrror";

            /// <summary>
            /// filteredList here is "Lobby.filteredList". PlayerVideo's similar name,
            /// filteredVideoList, carries an extra word as well as a different prefix.
            /// </summary>
            public const string filteredList = prefix + "filteredList";
            public const string filteredListOk = prefix + "filteredListOk";
            public const string filteredListError = prefix + "filteredListError";

            /// <summary>
            /// getExploreList is declared in Lobby, PlayerVideo and Replay, and the prefixes yield
            /// "Lobby.getExploreList", "PlayerVideo.getExploreList" and "Replay.getExploreList".
            /// </summary>
            public const string getExploreList = prefix + "getExploreList";
            public const string getExploreListOk = prefix + "getExploreListOk";
            public const string getExploreListError = prefix + "getExploreListError";
        }

        /// <summary>
        /// Masterclass holds two triples, valued "Masterclass.list" and "Masterclass.getClassVideo"
        /// along with their Ok and Error forms.
        /// </summary>
        public static class Masterclass
        {
            private const string prefix = "Masterclass.";

            public const string list = prefix + "list";
            public const string listOk = prefix + "listOk";
            public const string listError = prefix + "listError";

            public const string getClassVideo = prefix + "getClassVideo";
            public const string getClassVideoOk = prefix + "getClassVideoOk";
            public const string getClassVideoError = prefix + "getClassVideoError";
        }

        /// <summary>
        /// Payment holds three triples. Its purchase suffix is shared with Store, and the prefixes
        /// give "Payment.purchase" versus "Store.purchase".
        /// </summary>
        public static class Payment
        {
            private const string prefix = "Payment.";

            public const string preparePurchase = prefix + "preparePurchase";
            public const string preparePurchaseOk = prefix + "preparePurchaseOk";
            public const string preparePurchaseError = prefix + "preparePurchaseError";

            public const string purchase = prefix + "purchase";
            public const string purchaseOk = prefix + "purchaseOk";
            public const string purchaseError = prefix + "purchaseError";

            public const string possiblePrices = prefix + "possiblePrices";
            public const string possiblePricesOk = prefix + "possiblePricesOk";
            public const string possiblePricesError = prefix + "possiblePricesError";
        }
        /// <summary>
        /// Player covers profile, nickname, follow, report, support and account-linking names, with
        /// several operations in two or three generations and a handful of standalone names.
        /// </summary>
        public static class Player
        {
            private const string prefix = "Player.";

            public const string setNickname = prefix + "setNickname";
            public const string setNicknameOk = prefix + "setNicknameOk";
            public const string setNicknameError = prefix + "setNicknameError";

            /// <summary>
            /// This generation marks its version with an underscore and a lower-case v placed after
            /// Ok and Error, as in "Player.setNicknameOk_v1". That is a third spelling beside the
            /// V1 forms used elsewhere.
            /// </summary>
            public const string setNickname_v1 = prefix + "setNickname_v1";
            public const string setNicknameOk_v1 = prefix + "setNicknameOk_v1";
            public const string setNicknameError_v1 = prefix + "setNicknameError_v1";

            public const string getProfile = prefix + "getProfile";
            public const string getProfileOk = prefix + "getProfileOk";
            public const string getProfileError = prefix + "getProfileError";

            public const string getOwnProfile = prefix + "getOwnProfile";
            public const string getOwnProfileOk = prefix + "getOwnProfileOk";
            public const string getOwnProfileError = prefix + "getOwnProfileError";

            public const string getOwnPurse = prefix + "getOwnPurse";
            public const string getOwnPurseOk = prefix + "getOwnPurseOk";
            public const string getOwnPurseError = prefix + "getOwnPurseError";

            public const string updateProfile = prefix + "updateProfile";
            public const string updateProfileOk = prefix + "updateProfileOk";
            public const string updateProfileError = prefix + "updateProfileError";

            public const string updateProfile_v1 = prefix + "updateProfile_v1";
            public const string updateProfileOk_v1 = prefix + "updateProfileOk_v1";
            public const string updateProfileError_v1 = prefix + "updateProfileError_v1";

            /// <summary>
            /// The member names here use V2, but the values keep the underscore style of the _v1
            /// set: updateProfileV2 is "Player.updateProfile_v2" and updateProfileOkV2 is
            /// "Player.updateProfileOk_v2". Anything comparing strings sees the text in the value,
            /// not the member name.
            /// </summary>
            public const string updateProfileV2 = prefix + "updateProfile_v2";
            public const string updateProfileOkV2 = prefix + "updateProfileOk_v2";
            public const string updateProfileErrorV2 = prefix + "updateProfileError_v2";

            /// <summary>
            /// Standalone, with the value "Player.profileUpdated" and no Ok or Error forms.
            /// </summary>
            public const string profileUpdated = prefix + "profileUpdated";

            public const string getAvailableGifts = prefix + "getAvailableGifts";
            public const string getAvailableGiftsOk = prefix + "getAvailableGiftsOk";
            public const string getAvailableGiftsError = prefix + "getAvailableGiftsError";


            /// <summary>
            /// banned, banStatus and warningMessage stand alone, and none of them has Ok or Error
            /// forms in this group.
            /// </summary>
            public const string banned = prefix + "banned";

            public const string banStatus = prefix + "banStatus";



            public const string warningMessage = prefix + "warningMessage";



            public const string sendReport = prefix + "sendReport";
            public const string sendReportOk = prefix + "sendReportOk";
            public const string sendReportError = prefix + "sendReportError";


            public const string getSearchList = prefix + "getSearchList";
            public const string getSearchListOk = prefix + "getSearchListOk";
            public const string getSearchListError = prefix + "getSearchListError";

            public const string getWithdrawAuthToken = prefix + "getWithdrawAuthToken";
            public const string getWithdrawAuthTokenOk = prefix + "getWithdrawAuthTokenOk";
            public const string getWithdrawAuthTokenError = prefix + "getWithdrawAuthTokenError";

            /// <summary>
            /// follow and unFollow are mirrored triples. The values keep the capital F exactly as
            /// written ("Player.unFollow"), and C#'s default string equality is case-sensitive, so
            /// "Player.unfollow" would count as a different string.
            /// </summary>
            public const string follow = prefix + "follow";
            public const string followOk = prefix + "followOk";
            public const string followError = prefix + "followError";

            public const string unFollow = prefix + "unFollow";
            public const string unFollowOk = prefix + "unFollowOk";
            public const string unFollowError = prefix + "unFollowError";

            /// <summary>
            /// getFollowStatuses, getFollowers and getFollowedPlayers are three separate triples.
            /// They share the leading text getFollow, so only the full value tells them apart.
            /// </summary>
            public const string getFollowStatuses = prefix + "getFollowStatuses";
            public const string getFollowStatusesOk = prefix + "getFollowStatusesOk";
            public const string getFollowStatusesError = prefix + "getFollowStatusesError";

            public const string getFollowers = prefix + "getFollowers";
            public const string getFollowersOk = prefix + "getFollowersOk";
            public const string getFollowersError = prefix + "getFollowersError";

            public const string getFollowedPlayers = prefix + "getFollowedPlayers";
            public const string getFollowedPlayersOk = prefix + "getFollowedPlayersOk";
            public const string getFollowedPlayersError = prefix + "getFollowedPlayersError";

            public const string sendSupportMessage = prefix + "sendSupportMessage";
            public const string sendSupportMessageOk = prefix + "sendSupportMessageOk";
            public const string sendSupportMessageError = prefix + "sendSupportMessageError";

            /// <summary>
            /// The V1 support-message set places its tag after Ok and Error, giving
            /// "Player.sendSupportMessageOkV1".
            /// </summary>
            public const string sendSupportMessageV1 = prefix + "sendSupportMessageV1";
            public const string sendSupportMessageOkV1 = prefix + "sendSupportMessageOkV1";
            public const string sendSupportMessageErrorV1 = prefix + "sendSupportMessageErrorV1";

            public const string linkFacebookToProfile = prefix + "linkFacebookToProfile";
            public const string linkFacebookToProfileOk = prefix + "linkFacebookToProfileOk";
            public const string linkFacebookToProfileError = prefix + "linkFacebookToProfileError";

            public const string unLinkFacebookFromProfile = prefix + "unLinkFacebookFromProfile";
            public const string unLinkFacebookFromProfileOk = prefix + "unLinkFacebookFromProfileOk";
            public const string unLinkFacebookFromProfileError = prefix + "unLinkFacebookFromProfileError";

            public const string getFacebookDetails = prefix + "getFacebookDetails";
            public const string getFacebookDetailsOk = prefix + "getFacebookDetailsOk";
            public const string getFacebookDetailsError = prefix + "getFacebookDetailsError";

            public const string updateEmail = prefix + "updateEmail";
            public const string updateEmailOk = prefix + "updateEmailOk";
            public const string updateEmailError = prefix + "updateEmailError";

            public const string updatePassword = prefix + "updatePassword";
            public const string updatePasswordOk = prefix + "updatePasswordOk";
            public const string updatePasswordError = prefix + "updatePasswordError";

            /// <summary>
            /// linkSocialNetwork and unLinkSocialNetwork mirror each other, with a capital L after
            /// un that matches the spelling of the unLink names above.
            /// </summary>
            public const string linkSocialNetwork = prefix + "linkSocialNetwork";
            public const string linkSocialNetworkOk = prefix + "linkSocialNetworkOk";
            public const string linkSocialNetworkError = prefix + "linkSocialNetworkError";

            public const string unLinkSocialNetwork = prefix + "unLinkSocialNetwork";
            public const string unLinkSocialNetworkOk = prefix + "unLinkSocialNetworkOk";
            public const string unLinkSocialNetworkError = prefix + "unLinkSocialNetworkError";

            public const string getFeaturedList = prefix + "getFeaturedList";
            public const string getFeaturedListOk = prefix + "getFeaturedListOk";
            public const string getFeaturedListError = prefix + "getFeaturedListError";
        }

        /// <summary>
        /// PlayerVideo covers create, update and delete; likes and views; several list and lookup
        /// triples in plain and V1 forms; comment operations; and report, search and gift names.
        /// Every name here is part of a triple.
        /// </summary>
        public static class PlayerVideo
        {
            /// <summary>
            /// Each suffix below joins to this prefix, so create becomes "PlayerVideo.create".
            /// PlayerVideoReview values begin with the same characters, so a test on the leading
            /// text "PlayerVideo" without the dot would also match names such as
            /// "PlayerVideoReview.create".
            /// </summary>
            private const string prefix = "PlayerVideo.";

            public const string create = prefix + "create";
            public const string createOk = prefix + "createOk";
            public const string createError = prefix + "createError";

            /// <summary>
            /// createV1 and updateV1 put the tag after Ok and Error, as in
            /// "PlayerVideo.createOkV1".
            /// </summary>
            public const string createV1 = prefix + "createV1";
            public const string createOkV1 = prefix + "createOkV1";
            public const string createErrorV1 = prefix + "createErrorV1";

            public const string update = prefix + "update";
            public const string updateOk = prefix + "updateOk";
            public const string updateError = prefix + "updateError";

            public const string updateV1 = prefix + "updateV1";
            public const string updateOkV1 = prefix + "updateOkV1";
            public const string updateErrorV1 = prefix + "updateErrorV1";

            public const string delete = prefix + "delete";
            public const string deleteOk = prefix + "deleteOk";
            public const string deleteError = prefix + "deleteError";

            /// <summary>
            /// like and unLike are separate triples. unLike keeps its capital L in the value
            /// ("PlayerVideo.unLike"), whereas PlayerVideoReview spells the same word unlike in
            /// lower case.
            /// </summary>
            public const string like = prefix + "like";
            public const string likeOk = prefix + "likeOk";
            public const string likeError = prefix + "likeError";

            public const string viewed = prefix + "viewed";
            public const string viewedOk = prefix + "viewedOk";
            public const string viewedError = prefix + "viewedError";

            public const string unLike = prefix + "unLike";
            public const string unLikeOk = prefix + "unLikeOk";
            public const string unLikeError = prefix + "unLikeError";

            public const string getVideoList = prefix + "getVideoList";
            public const string getVideoListOk = prefix + "getVideoListOk";
            public const string getVideoListError = prefix + "getVideoListError";

            /// <summary>
            /// getVideoList, getVideo and getPlayerVideoList each come in a plain and a V1 form,
            /// six triples in all, with the V1 tag after Ok and Error.
            /// </summary>
            public const string getVideoListV1 = prefix + "getVideoListV1";
            public const string getVideoListOkV1 = prefix + "getVideoListOkV1";
            public const string getVideoListErrorV1 = prefix + "getVideoListErrorV1";

            public const string getVideo = prefix + "getVideo";
            public const string getVideoOk = prefix + "getVideoOk";
            public const string getVideoError = prefix + "getVideoError";

            public const string getVideoV1 = prefix + "getVideoV1";
            public const string getVideoOkV1 = prefix + "getVideoOkV1";
            public const string getVideoErrorV1 = prefix + "getVideoErrorV1";

            public const string filteredVideoList = prefix + "filteredVideoList";
            public const string filteredVideoListOk = prefix + "filteredVideoListOk";
            public const string filteredVideoListError = prefix + "filteredVideoListError";

            public const string playNextVideoList = prefix + "playNextVideoList";
            public const string playNextVideoListOk = prefix + "playNextVideoListOk";
            public const string playNextVideoListError = prefix + "playNextVideoListError";

            public const string getOwnVideo = prefix + "getOwnVideo";
            public const string getOwnVideoOk = prefix + "getOwnVideoOk";
            public const string getOwnVideoError = prefix + "getOwnVideoError";

            public const string getPlayerVideoList = prefix + "getPlayerVideoList";
            public const string getPlayerVideoListOk = prefix + "getPlayerVideoListOk";
            public const string getPlayerVideoListError = prefix + "getPlayerVideoListError";

            public const string getPlayerVideoListV1 = prefix + "getPlayerVideoListV1";
            public const string getPlayerVideoListOkV1 = prefix + "getPlayerVideoListOkV1";
            public const string getPlayerVideoListErrorV1 = prefix + "getPlayerVideoListErrorV1";

            /// <summary>
            /// The comment names run add, edit, delete, like and unLike, followed by lastComments
            /// and previousComments. Replay declares the same suffixes, while ShopReview and
            /// PlayerVideoReview use related but differently spelled ones.
            /// </summary>
            public const string addComment = prefix + "addComment";
            public const string addCommentOk = prefix + "addCommentOk";
            public const string addCommentError = prefix + "addCommentError";

            public const string editComment = prefix + "editComment";
            public const string editCommentOk = prefix + "editCommentOk";
            public const string editCommentError = prefix + "editCommentError";

            public const string deleteComment = prefix + "deleteComment";
            public const string deleteCommentOk = prefix + "deleteCommentOk";
            public const string deleteCommentError = prefix + "deleteCommentError";

            public const string likeComment = prefix + "likeComment";
            public const string likeCommentOk = prefix + "likeCommentOk";
            public const string likeCommentError = prefix + "likeCommentError";

            public const string unLikeComment = prefix + "unLikeComment";
            public const string unLikeCommentOk = prefix + "unLikeCommentOk";
            public const string unLikeCommentError = prefix + "unLikeCommentError";

            public const string lastComments = prefix + "lastComments";
            public const string lastCommentsOk = prefix + "lastCommentsOk";
            public const string lastCommentsError = prefix + "lastCommentsError";

            public const string previousComments = prefix + "previousComments";
            public const string previousCommentsOk = prefix + "previousCommentsOk";
            public const string previousCommentsError = prefix + "previousCommentsError";

            /// <summary>
            /// sendCommentReport is a separate triple from sendReport further down, and Replay
            /// declares both names as well.
            /// </summary>
            public const string sendCommentReport = prefix + "sendCommentReport";
            public const string sendCommentReportOk = prefix + "sendCommentReportOk";
            public const string sendCommentReportError = prefix + "sendCommentReportError";

            public const string createPaidVideo = prefix + "createPaidVideo";
            public const string createPaidVideoOk = prefix + "createPaidVideoOk";
            public const string createPaidVideoError = prefix + "createPaidVideoError";

            public const string getPurchased = prefix + "getPurchased";
            public const string getPurchasedOk = prefix + "getPurchasedOk";
            public const string getPurchasedError = prefix + "getPurchasedError";

            public const string getExploreList = prefix + "getExploreList";
            public const string getExploreListOk = prefix + "getExploreListOk";
            public const string getExploreListError = prefix + "getExploreListError";

            /// <summary>
            /// This V1 explore list puts its tag before Ok, giving
            /// "PlayerVideo.getExploreListV1Ok", unlike the other V1 names in this group.
            /// </summary>
            public const string getExploreListV1 = prefix + "getExploreListV1";
            public const string getExploreListV1Ok = prefix + "getExploreListV1Ok";
            public const string getExploreListV1Error = prefix + "getExploreListError";

            public const string sendReport = prefix + "sendReport";
            public const string sendReportOk = prefix + "sendReportOk";
            public const string sendReportError = prefix + "sendReportError";

            public const string search = prefix + "search";
            public const string searchOk = prefix + "searchOk";
            public const string searchError = prefix + "searchError";

            /// <summary>
            /// listByRecentViews and search also appear in Replay, where the prefixes keep
            /// "PlayerVideo.search" and "Replay.search" apart.
            /// </summary>
            public const string listByRecentViews = prefix + "listByRecentViews";
            public const string listByRecentViewsOk = prefix + "listByRecentViewsOk";
            public const string listByRecentViewsError = prefix + "listByRecentViewsError";

            public const string donateGift = prefix + "donateGift";
            public const string donateGiftOk = prefix + "donateGiftOk";
            public const string donateGiftError = prefix + "donateGiftError";
        }
        /// <summary>
        /// PlayerVideoReview covers listing, own-review lookup, create, edit, delete, like and
        /// unlike, and a comment set that mirrors ShopReview with Video in place of Product.
        /// </summary>
        public static class PlayerVideoReview
        {
            private const string prefix = "PlayerVideoReview.";

            /// <summary>
            /// listForVideo, listNextForVideo and getOwnForVideo match ShopReview's listForProduct,
            /// listNextForProduct and getOwnForProduct word for word except for the last noun.
            /// </summary>
            public const string listForVideo = prefix + "listForVideo";
            public const string listForVideoOk = prefix + "listForVideoOk";
            public const string listForVideoError = prefix + "listForVideoError";

            public const string listNextForVideo = prefix + "listNextForVideo";
            public const string listNextForVideoOk = prefix + "listNextForVideoOk";
            public const string listNextForVideoError = prefix + "listNextForVideoError";

            public const string getOwnForVideo = prefix + "getOwnForVideo";
            public const string getOwnForVideoOk = prefix + "getOwnForVideoOk";
            public const string getOwnForVideoError = prefix + "getOwnForVideoError";

            public const string create = prefix + "create";
            public const string createOk = prefix + "createOk";
            public const string createError = prefix + "createError";

            public const string edit = prefix + "edit";
            public const string editOk = prefix + "editOk";
            public const string editError = prefix + "editError";

            public const string delete = prefix + "delete";
            public const string deleteOk = prefix + "deleteOk";
            public const string deleteError = prefix + "deleteError";

            public const string like = prefix + "like";
            public const string likeOk = prefix + "likeOk";
            public const string likeError = prefix + "likeError";

            /// <summary>
            /// This group spells unlike with a lower-case l, giving "PlayerVideoReview.unlike" and
            /// "PlayerVideoReview.unlikeComment", whereas PlayerVideo and Replay use unLike.
            /// </summary>
            public const string unlike = prefix + "unlike";
            public const string unlikeOk = prefix + "unlikeOk";
            public const string unlikeError = prefix + "unlikeError";

            public const string addComment = prefix + "addComment";
            public const string addCommentOk = prefix + "addCommentOk";
            public const string addCommentError = prefix + "addCommentError";

            public const string editComment = prefix + "editComment";
            public const string editCommentOk = prefix + "editCommentOk";
            public const string editCommentError = prefix + "editCommentError";

            public const string deleteComment = prefix + "deleteComment";
            public const string deleteCommentOk = prefix + "deleteCommentOk";
            public const string deleteCommentError = prefix + "deleteCommentError";

            public const string likeComment = prefix + "likeComment";
            public const string likeCommentOk = prefix + "likeCommentOk";
            public const string likeCommentError = prefix + "likeCommentError";

            public const string unlikeComment = prefix + "unlikeComment";
            public const string unlikeCommentOk = prefix + "unlikeCommentOk";
            public const string unlikeCommentError = prefix + "unlikeCommentError";

            /// <summary>
            /// The comment lists here carry an extra list word
            /// ("PlayerVideoReview.listLastComments"), while ShopReview, PlayerVideo and Replay use
            /// lastComments and previousComments without it.
            /// </summary>
            public const string listLastComments = prefix + "listLastComments";
            public const string listLastCommentsOk = prefix + "listLastCommentsOk";
            public const string listLastCommentsError = prefix + "listLastCommentsError";

            public const string listPreviousComments = prefix + "listPreviousComments";
            public const string listPreviousCommentsOk = prefix + "listPreviousCommentsOk";
            public const string listPreviousCommentsError = prefix + "listPreviousCommentsError";
        }

        /// <summary>
        /// Replay covers saving and fetching, likes, lists, views, a full comment set, reports,
        /// timed statistics, gift and chat history lookups, and search. Every name here is part of
        /// a triple.
        /// </summary>
        public static class Replay
        {
            private const string prefix = "Replay.";

            public const string initSave = prefix + "initSave";
            public const string initSaveOk = prefix + "initSaveOk";
            public const string initSaveError = prefix + "initSaveError";

            public const string getForUser = prefix + "getForUser";
            public const string getForUserOk = prefix + "getForUserOk";
            public const string getForUserError = prefix + "getForUserError";


            public const string like = prefix + "like";
            public const string likeOk = prefix + "likeOk";
            public const string likeError = prefix + "likeError";

            public const string unLike = prefix + "unLike";
            public const string unLikeOk = prefix + "unLikeOk";
            public const string unLikeError = prefix + "unLikeError";

            /// <summary>
            /// get is the shortest suffix in the group, so its values are "Replay.get",
            /// "Replay.getOk" and "Replay.getError". getList and getForUser begin with the same
            /// text, so a match on leading characters rather than the full value would catch all
            /// three sets.
            /// </summary>
            public const string get = prefix + "get";
            public const string getOk = prefix + "getOk";
            public const string getError = prefix + "getError";

            public const string delete = prefix + "delete";
            public const string deleteOk = prefix + "deleteOk";
            public const string deleteError = prefix + "deleteError";

            public const string getList = prefix + "getList";
            public const string getListOk = prefix + "getListOk";
            public const string getListError = prefix + "getListError";


            public const string getExploreList = prefix + "getExploreList";
            public const string getExploreListOk = prefix + "getExploreListOk";
            public const string getExploreListError = prefix + "getExploreListError";


            public const string viewed = prefix + "viewed";
            public const string viewedOk = prefix + "viewedOk";
            public const string viewedError = prefix + "viewedError";

            public const string addComment = prefix + "addComment";
            public const string addCommentOk = prefix + "addCommentOk";
            public const string addCommentError = prefix + "addCommentError";

            public const string editComment = prefix + "editComment";
            public const string editCommentOk = prefix + "editCommentOk";
            public const string editCommentError = prefix + "editCommentError";

            public const string deleteComment = prefix + "deleteComment";
            public const string deleteCommentOk = prefix + "deleteCommentOk";
            public const string deleteCommentError = prefix + "deleteCommentError";

            public const string likeComment = prefix + "likeComment";
            public const string likeCommentOk = prefix + "likeCommentOk";
            public const string likeCommentError = prefix + "likeCommentError";

            public const string unLikeComment = prefix + "unLikeComment";
            public const string unLikeCommentOk = prefix + "unLikeCommentOk";
            public const string unLikeCommentError = prefix + "unLikeCommentError";

            public const string lastComments = prefix + "lastComments";
            public const string lastCommentsOk = prefix + "lastCommentsOk";
            public const string lastCommentsError = prefix + "lastCommentsError";

            public const string previousComments = prefix + "previousComments";
            public const string previousCommentsOk = prefix + "previousCommentsOk";
            public const string previousCommentsError = prefix + "previousCommentsError";

            public const string sendReport = prefix + "sendReport";
            public const string sendReportOk = prefix + "sendReportOk";
            public const string sendReportError = prefix + "sendReportError";

            public const string sendCommentReport = prefix + "sendCommentReport";
            public const string sendCommentReportOk = prefix + "sendCommentReportOk";
            public const string sendCommentReportError = prefix + "sendCommentReportError";



            /// <summary>
            /// These timed-stat triples reuse Broadcast's getGiftsTimedStat suffix. The message
            /// triple is named getMessagesTimedStat, without the Broadcast word that Chat's version
            /// uses.
            /// </summary>
            public const string getMessagesTimedStat = prefix + "getMessagesTimedStat";
            public const string getMessagesTimedStatOk = prefix + "getMessagesTimedStatOk";
            public const string getMessagesTimedStatError = prefix + "getMessagesTimedStatError";

            public const string getGiftsTimedStat = prefix + "getGiftsTimedStat";
            public const string getGiftsTimedStatOk = prefix + "getGiftsTimedStatOk";
            public const string getGiftsTimedStatError = prefix + "getGiftsTimedStatError";

            public const string getGiftsByTime = prefix + "getGiftsByTime";
            public const string getGiftsByTimeOk = prefix + "getGiftsByTimeOk";
            public const string getGiftsByTimeError = prefix + "getGiftsByTimeError";

            /// <summary>
            /// getChatMessagesByNumber and getChatMessagesByTime parallel Chat's
            /// getBroadcastMessagesByNumber and getBroadcastMessagesByTime, with a different middle
            /// word and the Replay prefix.
            /// </summary>
            public const string getChatMessagesByNumber = prefix + "getChatMessagesByNumber";
            public const string getChatMessagesByNumberOk = prefix + "getChatMessagesByNumberOk";
            public const string getChatMessagesByNumberError = prefix + "getChatMessagesByNumberError";

            public const string getChatMessagesByTime = prefix + "getChatMessagesByTime";
            public const string getChatMessagesByTimeOk = prefix + "getChatMessagesByTimeOk";
            public const string getChatMessagesByTimeError = prefix + "getChatMessagesByTimeError";



            public const string search = prefix + "search";
            public const string searchOk = prefix + "searchOk";
            public const string searchError = prefix + "searchError";

            public const string listByRecentViews = prefix + "listByRecentViews";
            public const string listByRecentViewsOk = prefix + "listByRecentViewsOk";
            public const string listByRecentViewsError = prefix + "listByRecentViewsError";
        }

        /// <summary>
        /// Resource holds two triples, uploadImage and getUploadSignedUrl, whose values all begin
        /// "Resource.".
        /// </summary>
        public static class Resource
        {
            private const string prefix = "Resource.";

            public const string uploadImage = prefix + "uploadImage";
            public const string uploadImageOk = prefix + "uploadImageOk";
            public const string uploadImageError = prefix + "uploadImageError";

            public const string getUploadSignedUrl = prefix + "getUploadSignedUrl";
            public const string getUploadSignedUrlOk = prefix + "getUploadSignedUrlOk";
            public const string getUploadSignedUrlError = prefix + "getUploadSignedUrlError";
        }

        /// <summary>
        /// Room has enter as a full triple, leave with only an Ok form, and two standalone names,
        /// entered and left.
        /// </summary>
        public static class Room
        {
            private const string prefix = "Room.";

            public const string enter = prefix + "enter";
            public const string enterOk = prefix + "enterOk";
            public const string enterError = prefix + "enterError";

            public const string leave = prefix + "leave";
            public const string leaveOk = prefix + "leaveOk";

            public const string entered = prefix + "entered";
            public const string left = prefix + "left";
        }

        /// <summary>
        /// Service has a serverTime pair with Ok but no Error, and a notification set in which only
        /// the viewed operation has an Error form; newPlatformNotification stands alone.
        /// </summary>
        public static class Service
        {
            private const string prefix = "Service.";

            public const string serverTime = prefix + "serverTime";
            public const string serverTimeOk = prefix + "serverTimeOk";

            public const string newPlatformNotification = prefix + "newPlatformNotification";
            public const string listPlatformNotification = prefix + "listPlatformNotification";
            public const string listPlatformNotificationOk = prefix + "listPlatformNotificationOk";
            public const string viewedPlatformNotification = prefix + "viewedPlatformNotification";
            public const string viewedPlatformNotificationOK = prefix + "viewedPlatformNotificationOK";
            public const string viewedPlatformNotificationError = prefix + "viewedPlatformNotificationError";
        }

        /// <summary>
        /// ShopReview mirrors PlayerVideoReview with Product in place of Video for listing and
        /// own-review lookups, and it keeps the lower-case unlike spelling. Its comment lists use
        /// lastComments and previousComments rather than the listLastComments form.
        /// </summary>
        public static class ShopReview
        {
            private const string prefix = "ShopReview.";

            public const string listForProduct = prefix + "listForProduct";
            public const string listForProductOk = prefix + "listForProductOk";
            public const string listForProductError = prefix + "listForProductError";

            public const string listNextForProduct = prefix + "listNextForProduct";
            public const string listNextForProductOk = prefix + "listNextForProductOk";
            public const string listNextForProductError = prefix + "listNextForProductError";

            public const string getOwnForProduct = prefix + "getOwnForProduct";
            public const string getOwnForProductOk = prefix + "getOwnForProductOk";
            public const string getOwnForProductError = prefix + "getOwnForProductError";

            public const string create = prefix + "create";
            public const string createOk = prefix + "createOk";
            public const string createError = prefix + "createError";

            public const string edit = prefix + "edit";
            public const string editOk = prefix + "editOk";
            public const string editError = prefix + "editError";

            public const string delete = prefix + "delete";
            public const string deleteOk = prefix + "deleteOk";
            public const string deleteError = prefix + "deleteError";

            public const string like = prefix + "like";
            public const string likeOk = prefix + "likeOk";
            public const string likeError = prefix + "likeError";

            public const string unlike = prefix + "unlike";
            public const string unlikeOk = prefix + "unlikeOk";
            public const string unlikeError = prefix + "unlikeError";

            public const string lastComments = prefix + "lastComments";
            public const string lastCommentsOk = prefix + "lastCommentsOk";
            public const string lastCommentsError = prefix + "lastCommentsError";

            public const string previousComments = prefix + "previousComments";
            public const string previousCommentsOk = prefix + "previousCommentsOk";
            public const string previousCommentsError = prefix + "previousCommentsError";

            public const string addComment = prefix + "addComment";
            public const string addCommentOk = prefix + "addCommentOk";
            public const string addCommentError = prefix + "addCommentError";

            public const string editComment = prefix + "editComment";
            public const string editCommentOk = prefix + "editCommentOk";
            public const string editCommentError = prefix + "editCommentError";

            public const string deleteComment = prefix + "deleteComment";
            public const string deleteCommentOk = prefix + "deleteCommentOk";
            public const string deleteCommentError = prefix + "deleteCommentError";

            public const string likeComment = prefix + "likeComment";
            public const string likeCommentOk = prefix + "likeCommentOk";
            public const string likeCommentError = prefix + "likeCommentError";

            public const string unlikeComment = prefix + "unlikeComment";
            public const string unlikeCommentOk = prefix + "unlikeCommentOk";
            public const string unlikeCommentError = prefix + "unlikeCommentError";
        }
        /// <summary>
        /// Shopping holds four triples whose base names all end in Bag, such as
        /// "Shopping.addItemToBag" with its Ok form "Shopping.addItemToBagOk".
        /// </summary>
        public static class Shopping
        {
            private const string prefix = "Shopping.";

            // Bag
            public const string getBag = prefix + "getBag";
            public const string getBagOk = prefix + "getBagOk";
            public const string getBagError = prefix + "getBagError";

            public const string updateBag = prefix + "updateBag";
            public const string updateBagOk = prefix + "updateBagOk";
            public const string updateBagError = prefix + "updateBagError";

            public const string addItemToBag = prefix + "addItemToBag";
            public const string addItemToBagOk = prefix + "addItemToBagOk";
            public const string addItemToBagError = prefix + "addItemToBagError";

            public const string removeItemFromBag = prefix + "removeItemFromBag";
            public const string removeItemFromBagOk = prefix + "removeItemFromBagOk";
            public const string removeItemFromBagError = prefix + "removeItemFromBagError";
        }

        /// <summary>
        /// Store holds listing and purchase triples for two kinds of item, plus a combined
        /// purchase-and-register triple.
        /// </summary>
        public static class Store
        {
            private const string prefix = "Store.";

            public const string listItem = prefix + "listItem";
            public const string listItemOk = prefix + "listItemOk";
            public const string listItemError = prefix + "listItemErrors";

            public const string purchase = prefix + "purchase";
            public const string purchaseOk = prefix + "purchaseOk";
            public const string purchaseError = prefix + "purchaseError";


            // Coin purchases
            public const string listCoinItem = prefix + "listCoinItem";
            public const string listCoinItemOk = prefix + "listCoinItemOk";
            public const string listCoinItemError = prefix + "listCoinItemErrors";

            /// <summary>
            /// purchaseCoins and purchaseCoinsAndRegister share the leading text
            /// "Store.purchaseCoins", so a check on that text alone would match both sets; only the
            /// full value tells "Store.purchaseCoinsOk" from "Store.purchaseCoinsAndRegisterOk".
            /// </summary>
            public const string purchaseCoins = prefix + "purchaseCoins";
            public const string purchaseCoinsOk = prefix + "purchaseCoinsOk";
            public const string purchaseCoinsError = prefix + "purchaseCoinsError";

            // Combined playerRegistration and coin purchase
            public const string purchaseCoinsAndRegister = prefix + "purchaseCoinsAndRegister";
            public const string purchaseCoinsAndRegisterOk = prefix + "purchaseCoinsAndRegisterOk";
            public const string purchaseCoinsAndRegisterError = prefix + "purchaseCoinsAndRegisterError";
        }
    }
}
