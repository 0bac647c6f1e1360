/*
 * Byte-backed parameter keys declared in descending runs with unnamed gaps between them, from 240
 * at the top down to 11 at the bottom, all within the byte range of 0 to 255. No two members share
 * a value, so each received key maps back to at most one name. A key that matches no member still
 * casts to ParameterCode but has no name.
 */
using System;

namespace LegendaryLibrary.Photon.Operations
{
    public enum ParameterCode : byte
    {
        
        /// <summary>
        /// RequestID = 231 opens the first run, which counts down by one to GameId = 226.
        /// </summary>
        RequestID = 231,
        Address = 230,
        PeerCount = 229,
        GameCount = 228,
        MasterPeerCount = 227,
        GameId = 226,
        /// <summary>
        /// UserId takes 240, away from its neighbours; 225 has no member, so ApplicationId resumes
        /// the run at 224.
        /// </summary>
        UserId = 240,
        /// <summary>
        /// From ApplicationId = 224 the keys fall by one without gaps down to
        /// MaximumInventorySlotSize = 164.
        /// </summary>
        ApplicationId = 224,
        Position = 223,
        GameList = 222,
        Secret = 221,
        AppVersion = 220,
        NodeId = 219,
        Info = 218,
        Score = 217,
        PlatformUserID = 216,
        LanguageID = 215,
        DeviceType = 214,
        NotificationsEnabled = 213,
        OperationErrorCode = 212,
        PromoCode = 211,
        OpCode = 210,
        TimeLeft = 209,
        UserGuildInfo = 208,
        ToBeBlocked = 207,
        UserGameOptions = 206,
        CustomData = 205,
        InGameNotification = 204,
        Text = 203,
        LastEnergyCalculationTime = 202,
        ServerTimeStamp = 201,
        ExchangeAmount = 200,
        CharacterType = 199,
        UserCreditsGold = 198,
        UserCreditsCrystal = 197,
        UserConsecutiveLogins = 196,
        UserEnergy = 195,
        RankingList = 194,
        RankingListUpperBound = 193,
        RankingListLowerBound = 192,
        AccountType = 191,
        TutorialSkipped = 190,
        UserData = 189,
        HeroData = 188,
        Password = 187,
        UserName = 186,
        Email = 185,
        AccessToken = 184,
        FacebookUserID = 183,
        FacebookAccessToken = 182,
        StatusReport = 181,
        PlatformID = 180,
        TransactionID = 179,
        PaymentAmount = 178,
        ReceiptData = 177,
        ProductID = 176,
        ExclusiveProductID = 175,
        PaymentType = 174,
        ExchangeAmountInCrystals = 173,
        ProductList = 172,
        ReceiptSignature = 171,
        CurrencyCode = 170,
        ItemID = 169,
        RenewedArmoryItemsList = 168,
        ShopItemSlotID = 167,
        ArmoryNextRenewCost = 166,
        ShopItemID = 165,
        MaximumInventorySlotSize = 164,
        
        /// <summary>
        /// Map keys run from 159 to 150 contiguously; 163 to 160 have no member.
        /// </summary>
        MapID = 159,
        MapMode = 158,
        MapScore = 157,
        MapUserScore = 156,
        MapCompleteItemReward = 155,
        MapIsVictorious = 154,
        MapAliveHeroes = 153,
        HeroExperienceEarned = 152,
        MapFinishTimeInSeconds = 151,
        MapPauseTime = 150,

        /// <summary>
        /// Item and hero keys run from 149 to 136, except that 140 has no member, between
        /// UpgradeGemAmount = 141 and HeroSkillID = 139.
        /// </summary>
        SourceItemSlotID = 149,
        DestinationItemSlotID = 148,
        SourceItemID = 147,
        DestinationItemID = 146,
        DestinationItemSlotType = 145,
        SourceItemSlotType = 144,
        UpgradeGemType = 143,
        UserItem = 142,
        UpgradeGemAmount = 141,
        HeroSkillID = 139,
        HeroID = 138,
        UnspentSkillPoints = 137,
        CharacterUpgradeStage = 136,

        /// <summary>
        /// Battle keys run contiguously from 129 down to 102; 135 to 130 have no member.
        /// </summary>
        BattleInstanceID = 129,
        BattleFindMatchQueuePosition = 128,
        BattleHeroTargetPositionX = 127,
        BattleHeroTargetPositionY = 126,
        BattleTeamID = 125,
        BattlePeerNames = 124,
        BattleHeroData = 123,
        BattleMapID = 122,
        BattleHeroCurrentPositionX = 121,
        BattleHeroCurrentPositionY = 120,
        BattleTargetHeroCharacterType = 119,
        BattleTargetHeroHitPoints = 118,
        BattleSkillType = 117,
        BattleUserPvPScore = 116,
        BattleElapsedTime = 115,
        BattleCountdownAmount = 114,
        BattleDamageDoneToTargetHero = 113,
        BattleHealingDoneToTargetHero = 112,
        BattleHeroSkillID = 111,
        BattleTargetHeroAttackingPosition = 110,
        BattleDamageType = 109,
        BattleStateData = 108,
        BattleUserPvPData = 107,
        BattleAIDifficulty = 106,
        BattleOpponentUserID = 105,
        BattleOpponentPlatformUserID = 104,
        BattleUserIDs = 103,
        BattlePlatformUserIDs = 102,

        /// <summary>
        /// OfflineChanges through AchievementID span 99 to 95; 94 to 90 have no member before
        /// GiftRequestID = 89 starts a run down to 83.
        /// </summary>
        OfflineChanges = 99,
        AchievementProgressList = 98,
        TutorialProgress = 97,
        AchievementPoints = 96,
        AchievementID = 95,
        GiftRequestID = 89,
        GiftAmount = 88,
        GiftType = 87,
        FacebookPostRequestID = 86,
        FacebookFriendsMapProgress = 85,
        FacebookFriendList = 84,
        FacebookName = 83,
        RefererID = 79,
        RefererSubID = 78,
        DeviceUniqueIdentifier = 77,
        DevicePnToken = 76,
        IsLogout = 75,
        PaymentQuantity = 69,
        PaymentID = 68,

        /// <summary>
        /// 64 down to 61 are contiguous; 60 has no member before UnreadMailCount = 59 starts the
        /// mail run down to 53.
        /// </summary>
        ProfileStatUpdateList = 64,
        ProfileData = 63,

        ActivityFeed = 62,
        ActivityFeedIDList = 61,
        UnreadMailCount = 59,
        InboxSummaryList = 58,
        MailID = 57,
        MailContent = 56,
        MailAttachmentIDs = 55,
        MailAttachmentTypes = 54,
        MailIDList = 53,

        /// <summary>
        /// GameConstants stands alone at 49; 48 to 46 have no member.
        /// </summary>
        GameConstants = 49,

        /// <summary>
        /// 45 to 42 are contiguous, then 41 and 40 are skipped before CompletedWaveCount = 39
        /// starts a run down to 33.
        /// </summary>
        WoFResult = 45,
        WoFRotationSpeed = 44,
        UserWoFFreeSpins = 43,
        UserIDList = 42,
        CompletedWaveCount = 39,
        InitialThreatValue = 38,
        ThreatIncrementFactor = 37,
        TotalThreatValue = 36,
        SpecialRewardBox = 35,
        SpecialRewardIndex = 34,
        WorldBossType = 33,
        DeleteAccountResult = 29,
        RewardType = 28,
        TeamScore = 27,
        IsPopupMessage = 26,
        GameClientPeerEventData = 25,
        /// <summary>
        /// This EventCode is a key with value 24, distinct from the EventCode enum, whose values
        /// run from 99 upward.
        /// </summary>
        EventCode = 24,
        DebugPartyLevelIncreaseAmount = 19,
        PlayerFeedback = 18,
        DisconnectReason = 17,
        DisconnectReasonDetail = 16,
        ConnectionID = 15,
        UserIPAddress = 14,
        ConnectionPort = 13,
        DebugEnergyRefillAmount = 12,
        /// <summary>
        /// MessageComplaint = 11 is the lowest key; 0 to 10 have no member, so
        /// default(ParameterCode) is an unnamed 0.
        /// </summary>
        MessageComplaint = 11,
    }
}
