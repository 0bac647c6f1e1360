/*
 * Byte-backed operation codes that run downward from 255 in blocks, each block starting lower than
 * the last, such as 199, 188, 179, 149 and 99, with unnamed gaps between blocks. No two members
 * share a value. Because the type is byte, each value must lie in 0 to 255; an incoming byte that
 * matches no member still casts to OperationCode without error but has no name. The lowest named
 * code is 4, so 0 to 3 have no member.
 */
namespace LegendaryLibrary.Photon.Operations
{
    public enum OperationCode : byte
    {
        /// <summary>
        /// The first block counts down by one from Join = 255 to DeleteUserProgress = 230 without
        /// gaps.
        /// </summary>
        Join = 255,
        Leave = 254,
        RaiseEvent = 253,
        SetProperties = 252,
        GetProperties = 251,
        Ping = 250,
        LogoutUser = 249,
        DeleteUser = 248,
        ConnectGameServer = 247,
        RegisterUser = 246,
        MasterToGameServerRegisterAuthentication = 245,
        MasterToGameServerAuthentication = 244,
        AuthenticateViaFacebook = 243,
        RegisterViaFacebook = 242,
        CheckUserNameAvailability = 241,
        Authenticate = 240,
        CollectRewards = 239,
        LostPassword = 238,
        ConvertToFacebook = 237,
        ConvertToStandAlone = 236,
        RegisterGuestUser = 235,
        ConvertFromGuestToFacebook = 234,
        AuthenticateGuestUser = 233,
        CheckFacebookUserExists = 232,
        ConvertStandAloneToGuestAccount = 231,
        DeleteUserProgress = 230,

        /// <summary>
        /// Lobby and game codes continue the same countdown from 229 to 224, directly below the
        /// first block.
        /// </summary>
        JoinLobby = 229,
        LeaveLobby = 228,
        CreateGame = 227,
        JoinGame = 226,
        JoinRandomGame = 225,
        CancelJoinRandomGame = 224,

        DebugGame = 223,

        GetRankingList = 222,

        SyncOfflineChanges = 221,

        SyncAchievementProgress = 220,

        SyncTutorialProgress = 219,

        /// <summary>
        /// 218 down to 210 is contiguous; no member takes 209 to 200 before MapStartOfflineBattle =
        /// 199.
        /// </summary>
        ToggleNotifications = 218,
        SendPushReceivedFeedback = 217,
        UpdateProfileStats = 216,
        GetProfileData = 215,
        SpinWoF = 214,
        ClaimAchievementRewards = 213,
        GetOpponentProfileData = 212,
        GetTopPlayers = 211,
        GetOpponentProfileSummary = 210,

        MapStartOfflineBattle = 199,
        MapFinishOfflineBattle = 198,
        MapFetchWaitingItemReward = 197,
        MapDiscardWaitingItemReward = 196,
        MapStartOfflineEternalBattle = 195,
        MapFinishOfflineEternalBattle = 194,
        MapClaimSpecialReward = 193,
        MapRepickSpecialRewardBox = 192,

        PurchaseHero = 188,
        AddHeroToParty = 187,
        RemoveHeroFromParty = 186,
        UpgradeHero = 185,

        PurchaseCreditsApple = 179,
        PurchaseCreditsAndroid = 178,
        ExchangeCrystalsForGold = 177,
        ExchangeCrystalsForEnergy = 176,
        GetProductList = 175,
        PurchaseCreditsFacebook = 174,

        ExchangeCForE = 173,
        ValidateSpecialPayment = 172,

        /// <summary>
        /// ClaimPromoCode is 171 and BuyShopItem is 169, leaving 170 with no member.
        /// </summary>
        ClaimPromoCode = 171,

        BuyShopItem = 169,
        RenewShopItems = 168,
        SellItem = 167,

        AddHeroSkillPoint = 159,
        ResetHeroSkills = 158,

        MoveInventoryItem = 149,
        UpgradeItem = 148,
        ExpandInventory = 147,
        PrepareItemUpgradeGem = 146,
        CancelPrepareItemUpgradeGem = 145,
        BoostPrepareItemUpgradeGemSpeed = 144,
        ClaimItemUpgradeGem = 143,
        /// <summary>
        /// Battle codes run contiguously from LeaveBattle = 139 to FinishOfflineDuelBattle = 122 in
        /// declaration order.
        /// </summary>
        LeaveBattle = 139,
        JoinBattle = 138,
        MatchOpponent = 137,
        FindMatch = 136,
        BattlePause = 135,
        BattleMoveHero = 134,
        BattleUseSkill = 133,
        CancelFindMatch = 132,
        BattleAttackHero = 131,
        BattleStart = 130,
        BattleResume = 129,
        BattleFinalize = 128,
        ReconnectBattle = 127,
        StartOfflineAIBattle = 126,
        FinishOfflineAIBattle = 125,
        SurrenderBattle = 124,

        StartOfflineDuelBattle = 123,
        FinishOfflineDuelBattle = 122,
        
        ClaimPrivateGift = 99,
        ClaimPostFacebookReward = 98,

        GetFacebookFriendsProgress = 97,
        NotifyFacebookFriends = 96,
        ClaimAdVideoReward = 95,
        NotifyPrivateGiftReceivers = 94,
        NotifyPrivateGiftRequestedUsers = 93,

        GetMailbox = 79,
        GetMail = 78,
        ClaimMailAttachment = 77,
        ComposeMail = 76,
        DeleteMail = 75,

        GetActivityFeed = 69,
        MarkActivityAsRead = 68,
        DeleteActivity = 67,

        SyncGameOptions = 59,
        BlockUser = 58,
        GetUnreachedResponse = 57,

        //====================== Guild Operations ========================

        CreateGuild = 49,
        /// <summary>
        /// Together with CreateGuild = 49 above, the guild codes count down by one without gaps to
        /// ChangeUserGuildRank = 33.
        /// </summary>
        JoinGuild = 48,
        LeaveGuild = 47,
        InvitePlayerToGuild = 46,
        RequestInviteToGuild = 45,
        GetGuildProfile = 44,
        GetGuildList = 43,
        AllowPlayerToGuild = 42,
        AcceptInvitationToGuild = 41,
        ClaimGuildGift = 40,
        ChangeGuildFeatures = 39,
        SendGuildGift = 38,
        KickPlayerFromGuild = 37,
        DeclineGuildInvitation = 36,
        DeclineJoinGuildRequest = 35,

        FetchGuildGifts = 34,

        ChangeUserGuildRank = 33,

        //============================ DEBUG ============================
        DebugAddResources = 19,
        DebugPartyLevelUp = 18,

        DebugReclaimDailyRewards = 17,

        DebugResetHeroes = 16,
        DebugResetMapProgress = 15,
        DebugResetResources = 14,
        DebugRevealMaps = 13,
        /// <summary>
        /// SendPlayerFeedback takes 12 inside the run under the DEBUG marker, so that marker does
        /// not make every code below it a debug one.
        /// </summary>
        SendPlayerFeedback = 12,

        DebugRefillEnergy = 11,
        DebugPushTest = 10,

        DebugAddActivity = 9,
        DebugClearPvPLogs = 8,

        /// <summary>
        /// ReportMessage likewise sits at 7 among the Debug-prefixed codes, which run from 19 down
        /// to 4 with no gaps.
        /// </summary>
        ReportMessage = 7,

        DebugSendLiveNotification = 6,
        DebugSendPopupNotification = 5,
        DebugSetPvPvERankingRequest = 4,
    }
}
