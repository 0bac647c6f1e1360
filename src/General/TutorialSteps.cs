/*
 * Byte tutorial step codes, consecutive from 0 to 19, with Skipped set apart at 255, so a
 * comparison by value puts Skipped above every other step.
 */
namespace LegendaryLibrary.Models.General
{
    public enum TutorialSteps : byte
    {
        GiveFirstInformation = 0,
        RescuePriest = 1,
        GiveBasicMapInfo = 2,
        WinFirstWar = 3,
        ShowItemChange = 4,
        WinSecondWar = 5,
        RecruitAHero = 6,
        CollectAchievementRewards = 7,
        WaitForBossFight = 8,
        ShowItemBuySell = 9,
        GiveBossInformation = 10,
        WaitForSecondContinentUnlocked = 11,
        LearnSkill = 12,
        WaitForSecondBossFight = 13,
        UpgradeAnItem = 14,
        DoneForV1 = 15,
        ArenaUnlocked = 16,
        NormalModeComplete = 17,
        HeroicModeComplete = 18,
        LegendaryModeComplete = 19,
        Skipped = 255
    }

}
