/*
 * Short-backed result codes in four bands: negatives from -8 to -1, Ok as 0, a countdown from
 * short.MaxValue (32767) to 32758, and a contiguous run from 10 to 168. No two members share a
 * value, so casting a received number to ErrorCode gives back one name. A number outside these
 * bands still casts without error but has no name, and Enum.IsDefined returns false for it. Values
 * 1 to 9, and everything from 169 up to 32757, have no member.
 */
namespace LegendaryLibrary.Photon.Operations
{
    public enum ErrorCode : short
    {
        /// <summary>
        /// The negative band rises by one per member from -8 to -1, so any code below zero falls in
        /// this band.
        /// </summary>
        NoGameServerAvailable = -8,
        ServerUnderMaintenance = -7,
        MasterPeerNotConnected = -6,
        InternalServerDatabaseError = -5,
        InternalServerLogicError = -4,
        OperationDenied = -3,
        OperationInvalid = -2,
        InternalServerError = -1,
        /// <summary>
        /// Ok is 0, which is also default(ErrorCode), so an uninitialised field or an unset value
        /// reads as Ok rather than as an error.
        /// </summary>
        Ok = 0,
        /// <summary>
        /// short.MaxValue is 32767, the top of the short range, so this band cannot grow upward;
        /// each following member is one less, down to GameIdNotExists = 32758.
        /// </summary>
        InvalidAuthentication = short.MaxValue,
        GameIdAlreadyExists = 32766,
        GameFull = 32765,
        GameClosed = 32764,
        AlreadyMatched = 32763,
        ServerFull = 32762,
        UserBlocked = 32761,
        NoMatchFound = 32760,
        RedirectRepeat = 32759,
        GameIdNotExists = 32758,
        /// <summary>
        /// From here values restart at 10 and rise by one per member up to 168; the blank lines
        /// only group names and do not skip values.
        /// </summary>
        NotEnoughCredits = 10,
        PartyIsFull = 11,
        InvalidReceipt = 12,
        InvalidProductID = 13,
        InvalidBundleID = 14,
        InvalidReceiptOutDated = 15,
        HeroDataEmpty = 16,
        UserDataEmpty = 17,
        HeroInvalidCharacterType = 18,
        InvalidUserName = 19,
        CharacterAlreadyPurchased = 20,
        InsufficientFunds = 21,
        SkillMaxedOut = 22,
        NoUnspentSkillPoints = 23,
        HeroWrongHeroId = 24,
        ItemInvalidDestinationSlot = 25,
        ItemInvalidSourceSlot = 26,
        ItemSourceDestinationTypeNoMatch = 27,
        ItemInvalidMove = 28,
        ItemDataNotAvailable = 29,
        ItemLevelMaxedOut = 30,
        SkillDoesNotBelongToHero = 31,
        ItemNotAvailableInUserOfferings = 32,
        HeroInventoryFull = 33,
        ItemInvalidSourceSlotType = 34,
        HeroPartyCannotBeEmpty = 35,
        HeroInvalidCharacterUpgradeStage = 36,
        HeroUpgradeLevelNotAvailableYet = 37,
        BattleNotEnoughPartyMembers = 38,
        BattleNoMatchFound = 39,
        BattleMatchFound = 40,
        BattleErrorEnqueingPlayer = 41,

        /// <summary>
        /// BattleNotEnoughEnergy (42) and HeroNotEnoughEnergy (43) are separate codes, so a check
        /// against one does not match the other.
        /// </summary>
        BattleNotEnoughEnergy = 42,
        HeroNotEnoughEnergy = 43,
        
        MapDifficultyUnavailable = 44,
        MapIDNotUnlocked = 45,

        HeroPartyIsFull = 46,
        GameInvalidGameState = 47,
        ItemUnsuccessfulUpgrade = 48,
        MapInvalidIDOrMode = 49,
        MapInvalidScore = 50,
        BattleInvalidPvPData = 51,

        SkillLevelRequirementNotMet = 52,
        ActiveSkillQuotaReached = 53,
        BattleIllegalMove = 54,
        BattleNoTeamData = 55,

        BattleErrorCancellingEnqueuePlayer = 56,
        BattleInvalidCharacterType = 57,
        BattleNoInstanceFound = 58,
        
        MapInvalidAliveHeroList = 59,

        BattleInvalidRequest = 60,
        BattleInvalidTargetCharacterType = 61,
        BattleNoOpponentTeamData = 62,
        BattleTeamUnableToInitialize = 63,
        BattleNotFinishedYet = 64,
        InvalidGraphAPIResponse = 65,

        SkillUnitializedOnHeroInstance = 66,

        SecretChallengeFailed = 67,

        UserDailyRewardNotAvailable = 68,
        
        BattleCharacterStunned = 69,
        BattleCharacterUsingSkill = 70,

        InvalidUserID = 71,

        RankingListInvalidRange = 72,

        InvalidOfflineChangeData = 73,
        UserEmailAlreadyRegistered = 74,

        MapItemRewardNA = 75,

        ServerDebugModeNotSet = 76,

        InvalidFacebookEmail = 77,

        NotAvailableInOfflineMode = 78,
        MisconfiguredGameConstant = 79,

        UserNameAlreadyRegistered = 80,
        InvalidEmail = 81,
        BattleStateInvalid = 82,
        BattleStatePaused = 83,
        UnauthorizedClientPeer = 84,
        InvalidExchangeAmount = 85,
        PaymentServerError = 86,
        GiftServerError = 87,
        BattleSurrenderNA = 88,
        InvalidFacebookFriendsList = 89,
        InvalidPlatformUserID = 90,
        SendEmailErrored = 91,
        EmptyFeedbackString = 92,
        ExternalLogicServerError = 93,
        MatchMakingServerError = 94,
        InvalidPlatformType = 95,
        AlreadyRegisteredWithFacebook = 96,
        MailAttachmentTypeError = 97,
        InvalidMailAttachmentID = 98,
        InvalidUniqueID = 99,
        DeviceAlreadyRegistered = 100,
        ProfileDataEmpty = 101,
        ProfileDataAlreadyUpToDate = 102,
        InvalidAchievementID = 103,
        AchievementIncomplete = 104,
        AchievementRewardNA = 105,
        ItemOutOfLeague = 106,
        ItemOutOfRank = 107,
        ActivityDataEmpty = 108,
        ActivityFeedAlreadyUpToDate = 109,
        DuelAttackLimitReached = 110,
        ActivityLockNA = 111,
        PvPLogEmpty = 112,
        PvpLogLockNA = 113,
        AdVideoRewardsDisabled = 114,
        InvalidMailContent = 115,
        InvalidUserGameOptions = 116,
        /// <summary>
        /// Guild codes from AlreadyInAnotherGuild = 117 to GuildFull = 140 form one contiguous
        /// block, with AlreadyRegisteredInAnotherGuild at 136 as a value distinct from 117.
        /// </summary>
        AlreadyInAnotherGuild = 117,
        GuildAlreadyRegistered = 118,
        GuildDoesNotExist = 119,
        AlreadyRegisteredInThisGuild = 120,
        GuildEntryAwaitsConfirmation = 121,
        NotMemberOfGuild = 122,
        UnauthorizedGuildCommand = 123,
        NotInvitedToGuild = 124,
        GuildMemberUnAuthorized = 125,
        GuildMemberNotAvailable = 126,
        GuildInvalidCommand = 127,
        AlreadyRequestedInvitationToGuild = 128,
        GuildNameTooLong = 129,
        GuildDescTooLong = 130,
        GuildNameEmpty = 131,
        InvalidGuildID = 132,
        InvalidMemberID = 133,
        GuildHasNoModerators = 134,
        GuildRewardTooSoon = 135,
        AlreadyRegisteredInAnotherGuild = 136,
        GuildNameTooShort = 137,
        PaymentSpecialAlreadyTaken = 138,
        GuildInvitationAlreadySentToPlayer = 139,
        GuildFull = 140,
        /// <summary>
        /// Promo code failures run 141 to 145 in the order empty, invalid, already used, expired,
        /// date expired.
        /// </summary>
        EmptyPromoCode = 141,
        InvalidPromoCode = 142,
        PromoCodeAlreadyUsed = 143,
        PromoCodeExpired = 144,
        PromoCodeDateExpired = 145,
        FacebookAccountInGuild = 146,
        AdminAccountNotVerified = 147,
        AdminIDAlreadyRegistered = 148,
        UpgradeAlreadyDone = 149,
        /// <summary>
        /// Upgrade gem codes are 150, 151 and 153 to 155, with UnableToFindResponse at 152 between
        /// them.
        /// </summary>
        ItemUpgradeGemInsufficient = 150,
        ItemUpgradeGemSlotEmpty = 151,
        UnableToFindResponse = 152,
        ItemInvalidUpgradeGemType = 153,
        ItemUpgradeGemLimitReached = 154,
        ItemUpgradeGemUnfinished = 155,
        PlayerLeaderboardStandingNA = 156,
        LeaderboardNA = 157,
        GuildLockNA = 158,
        CacheSyncFailure = 159,
        UserDataLockNA = 160,
        CacheSyncLockFailure = 161,
        UnknownPlayMode = 162,
        UnknownTier = 163,
        InvalidRewardIndex = 164,
        InvalidPaymentType = 165,
        InvalidProductRewardType = 166,
        ProductTypeNotPurchasable = 167,
        /// <summary>
        /// ProductTypeIneligibleForUser = 168 is the highest small positive code; a member appended
        /// after it without a value takes 169, since an implicit value is one more than the member
        /// before it.
        /// </summary>
        ProductTypeIneligibleForUser = 168,
    }
}
