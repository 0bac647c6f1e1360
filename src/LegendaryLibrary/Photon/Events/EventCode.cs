/*
 * Event codes with no underlying type given, so they are int, though every value lies between 99
 * and 255 and would fit in a byte. Members come in descending runs with unnamed gaps such as 231,
 * 227 and 140 down to 121. The last four are not ascending by declaration: 99 comes before 100,
 * 101 and 104. No two members share a value, so a received number maps back to at most one name.
 */
namespace LegendaryLibrary.Photon.Events
{
    public enum EventCode
    {
        Join = 255,
        Leave = 254,
        PropertiesChanged = 253,
        Reconnect = 252,

        AIMatchFound = 233,
        MatchFound = 232,
        GameList = 230,
        GameListUpdate = 229,
        QueueState = 228,
        AppStats = 226,
        GameServerOffline = 225,
        AuthenticationSuccessful = 224,
        AuthenticationFailed = 223,
        SimultaneousLoginEvent = 222,
        /// <summary>
        /// The battle run counts down by one from BattleHeroMove = 159 to BattleResumeReady = 141
        /// without gaps.
        /// </summary>
        BattleHeroMove = 159,
        BattleHeroDecreaseHitpoints = 158,
        BattleHeroDeath = 157,
        BattleHeroSkillUse = 156,
        BattleHeroMoveBegun = 155,
        BattleHeroAttackBegun = 154,
        BattleReady = 153,
        BattleCountdownBegun = 152,
        BattleBegun = 151,
        BattleFinished = 150,
        BattleHeroChaseBegun = 149,
        BattleHeroIncreaseHitpoints = 148,
        BattleHeroHealingBegun = 147,
        BattleHeroSkillUseBegun = 146,
        BattleHeroStanding = 145,
        BattleHeroResurrection = 144,
        BattlePaused = 143,
        BattleAborted = 142,
        BattleResumeReady = 141,
        InGameNotificationReceived = 120,
        PopupMessageReceived = 119,
        GuildUpdateEvent = 118,
        DeleteAccountResultEvent = 99,
        ConvertAccountToFacebookEvent = 100,
        ConvertAccountToStandAloneEvent = 101,
        DeleteAccountProgressResultEvent = 104,
    }
}
