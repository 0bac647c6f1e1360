/*
 * Holds tuning values as plain settable properties with a byte-stream round trip. Serialize
 * appends every property to a new ByteStream in declaration order, and Deserialize reads them back
 * in exactly that order with no tags between values, so the declarations and both methods must
 * change together. Single values go through AddFloat and GetFloat, Int32 values through AddInt32
 * and GetInt32, and arrays through the array variants, whose Get calls take no count. The only
 * constructor fills an instance straight from a stream.
 */
using System;
using System.Linq;

namespace LegendaryLibrary.Models.General.GameData
{
    public class GameServerConstants : IStreamable
    {
        /// <summary>
        /// Every instance is built by reading a stream; there is no empty constructor that starts
        /// from defaults.
        /// </summary>
        public GameServerConstants(ByteStream bs)
        {
            this.Deserialize(bs);
        }

        #region " These constants are controlled by the server and are transferred to clients at login "

        #region " Battle Constants "

        /// <summary>
        /// These are the first two values on the wire, both Single, so a reader sees two floats
        /// before the first Int32.
        /// </summary>
        public Single BattleAttackRangeMapScaleCoefficient { get; set; }

        public Single BattleMovementMapScaleCoefficient { get; set; }

        #endregion " Battle Constants "

        #region " Facebook Constants "

        /// <summary>
        /// The first Int32 in the layout, written between the battle floats and the hero values.
        /// </summary>
        public Int32 FacebookUserBonusCredits { get; set; }

        #endregion " Facebook Constants "

        #region " Hero Constants "

        /// <summary>
        /// The five hero values are all Int32 and sit back to back in both methods.
        /// </summary>
        public Int32 HeroEnergyDeductionAmount { get; set; }

        public Int32 HeroMaxAchievableUpgradeDifferenceThreshold { get; set; }

        public Int32 HeroMaxNumberOfAvailablePartySlots { get; set; }

        public Int32 HeroSkillResetCostCrystal { get; set; }

        public Int32 HeroSkillResetCostGold { get; set; }

        #endregion " Hero Constants "

        #region " Map Constants "

        /// <summary>
        /// The map group mixes types on the wire: the end X and Y floats, four Int32 limits, the
        /// start X and Y floats, then two Int32 starting values. Start and end coordinates are
        /// therefore not adjacent in the byte order.
        /// </summary>
        public Single MapEndXAxis { get; set; }

        public Single MapEndYAxis { get; set; }

        public Int32 MapMaximumAchievableScore { get; set; }

        public Int32 MapMaximumDifficultyLevel { get; set; }

        public Int32 MapMaximumGoldRewardForStage { get; set; }

        public Int32 MapMaximumNumberOfMaps { get; set; }

        /// <summary>
        /// Read after the four Int32 map limits, not next to MapEndXAxis and MapEndYAxis.
        /// </summary>
        public Single MapStartXAxis { get; set; }

        public Single MapStartYAxis { get; set; }

        public Int32 MapStartingDifficultyLevel { get; set; }

        public Int32 MapStartingNumberOfMaps { get; set; }

        #endregion " Map Constants "

        #region " Gear Constants "

        /// <summary>
        /// Four Int32 values written one after another right after the map group.
        /// </summary>
        public Int32 MaxItemUpgradeCount { get; set; }

        public Int32 MaxNbOfArmoryShopSlots { get; set; }

        public Int32 MaxNbOfGearSlots { get; set; }

        public Int32 MaxNbOfInventorySlots { get; set; }

        #endregion " Gear Constants "

        #region " Shop Constants "

        /// <summary>
        /// The shop group starts here with four Int32 values before its first array.
        /// </summary>
        public Int32 MaxNbOfRequiredScoreDifference { get; set; }

        public Int32 MaxNbOfSkillUpgrades { get; set; }

        public Int32 MinNbOfRequiredHeroLevelDifference { get; set; }

        public Int32 MinNbOfRequiredPartyMembers { get; set; }

        /// <summary>
        /// An Int32 array among scalar values. It is read back with GetInt32Array just before
        /// RankingListItemRange, so its encoding must end exactly where that Int32 begins.
        /// </summary>
        public Int32[] NormalDistributionChances { get; set; }

        public Int32 RankingListItemRange { get; set; }

        /// <summary>
        /// The only scalar Single in the shop group, so it needs AddFloat and GetFloat at exactly
        /// this position.
        /// </summary>
        public Single SellToBuyPriceCutRatio { get; set; }

        /// <summary>
        /// Four separate Single arrays hold the X and Y values of the two teams, each written with
        /// its own array call. Nothing in the format keeps an X array and its Y array the same
        /// length.
        /// </summary>
        public Single[] TeamAStartingHeroXPositions { get; set; }

        public Single[] TeamAStartingHeroYPositions { get; set; }

        public Single[] TeamBStartingHeroXPositions { get; set; }

        public Single[] TeamBStartingHeroYPositions { get; set; }

        /// <summary>
        /// Seven Int32 values are written one after another after the last team array, before the
        /// probability scale array.
        /// </summary>
        public Int32 UserRenewShopCostMultiplier { get; set; }

        public Int32 UserRenewShopItemsCoolDown { get; set; }

        public Int32 VaultExpandInventoryPriceCrystalMultiplier { get; set; }

        public Int32 VaultExpandInventoryPriceGoldMultiplier { get; set; }

        public Int32 VaultInventoryUpgradeStepSize { get; set; }

        public Int32 VaultItemUpgradeCostMultiplierCrystal { get; set; }

        public Int32 VaultItemUpgradeCostMultiplierGold { get; set; }

        /// <summary>
        /// Closes the shop group as a Single array, immediately before the misc Int32 values.
        /// </summary>
        public Single[] VaultItemUpgradeProbabilityScale { get; set; }

        #endregion " Shop Constants "

        #region " MISC Constants "

        /// <summary>
        /// The misc group alternates Int32 and Single values, and its order in Serialize and
        /// Deserialize follows these declarations one for one.
        /// </summary>
        public Int32 CrystalToGoldExchangeRate { get; set; }

        public Int32 EnergyGiftReward { get; set; }

        public Int32 FacebookPostEnergyReward { get; set; }

        public Int32 MinRankBeforeDemotion { get; set; }

        public Int32 Energy50Cost { get; set; }

        public Int32 Energy100Cost { get; set; }

        /// <summary>
        /// A Single placed between Int32 values. The misc group switches type often, so each
        /// position must use the matching Add and Get pair.
        /// </summary>
        public Single CrystalsPerEnergy { get; set; }

        public Int32 ThreatInitialValue { get; set; }

        public Int32 ThreatIncrementFactor { get; set; }

        public Single ThreatExMultiplier { get; set; }

        public Int32 WoFInitialChance { get; set; }

        public Int32 WoFWheelMaxRot { get; set; }

        public Int32 WoFSpinFee { get; set; }

        /// <summary>
        /// GlobalGoldRewardCoeff and TeamScoreDptoApRatio are two consecutive Single values
        /// following three Int32 values.
        /// </summary>
        public Single GlobalGoldRewardCoeff { get; set; }

        public Single TeamScoreDptoApRatio { get; set; }

        /// <summary>
        /// MfWinStreakExpRange through MfDaysActiveBeforeMin are five consecutive Int32 values,
        /// with MfDaysActiveBeforeMax written before MfDaysActiveBeforeMin.
        /// </summary>
        public Int32 MfWinStreakExpRange { get; set; }

        public Int32 MfPvPIterExpRange { get; set; }

        public Int32 MfTeamScoreIterExpFactByPercent { get; set; }

        public Int32 MfDaysActiveBeforeMax { get; set; }

        public Int32 MfDaysActiveBeforeMin { get; set; }

        public Single MaxTeamScore { get; set; }

        public Single MaxPvPScore { get; set; }

        public Single AttackPositionChangeDistance { get; set; }

        public Single SkillTickFactor { get; set; }

        /// <summary>
        /// An Int32 with Single values on both sides, a spot where a type mismatch between writer
        /// and reader is easy to introduce.
        /// </summary>
        public Int32 MaxEnergy { get; set; }

        public Single AdSalesOfferCheckTime { get; set; }

        public Single AdSalesOfferFrequencyTime { get; set; }

        /// <summary>
        /// Two Int32 values are followed by a Single; then GuildCreateFee is an Int32 and
        /// CrystalsPerUpgradeMinute a Single.
        /// </summary>
        public Int32 MfRemoveLastMatches { get; set; }

        public Int32 MfPvPDailyMatchupLimit { get; set; }

        public Single MfAIDiffCoefficient { get; set; }

        public Int32 GuildCreateFee { get; set; }

        public Single CrystalsPerUpgradeMinute { get; set; }

        public Int32 PvPPlayerTimeoutDuration { get; set; }

        /// <summary>
        /// Three arrays with a scalar between the first two: Int32 prices, the Int32 limit, Int32
        /// durations, then Single chances. They are separate on the wire, and their lengths are not
        /// checked against each other or against VaultItemUpgradeGemMaxLimit.
        /// </summary>
        public Int32[] VaultItemUpgradeGemPrices { get; set; }

        public Int32 VaultItemUpgradeGemMaxLimit { get; set; }

        public Int32[] VaultPrepareItemUpgradeGemDurations { get; set; }

        public Single[] VaultItemUpgradeGemChances { get; set; }

        /// <summary>
        /// The last misc value, a Single, written just before SpecialRewardRepickCost.
        /// </summary>
        public Single PvPHealthBoostMultiplier { get; set; }

        #endregion " MISC Constants "

        #region " Daily Special Reward Constants "

        /// <summary>
        /// The last value in both methods. A new constant must be added to Serialize and
        /// Deserialize at the same position, or the values after the mismatch are misread.
        /// </summary>
        public Int32 SpecialRewardRepickCost { get; set; }

        #endregion " Daily Special Reward Constants "

        #endregion " These constants are controlled by the server and are transferred to clients at login "

        #region " IStreamable "

        /// <summary>
        /// Builds a fresh ByteStream on each call and only reads the properties, so calling it
        /// leaves the object unchanged.
        /// </summary>
        public Byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            bs.AddFloat(this.BattleAttackRangeMapScaleCoefficient);
            bs.AddFloat(this.BattleMovementMapScaleCoefficient);
            bs.AddInt32(this.FacebookUserBonusCredits);
            bs.AddInt32(this.HeroEnergyDeductionAmount);
            bs.AddInt32(this.HeroMaxAchievableUpgradeDifferenceThreshold);
            bs.AddInt32(this.HeroMaxNumberOfAvailablePartySlots);
            bs.AddInt32(this.HeroSkillResetCostCrystal);
            bs.AddInt32(this.HeroSkillResetCostGold);
            bs.AddFloat(this.MapEndXAxis);
            bs.AddFloat(this.MapEndYAxis);
            bs.AddInt32(this.MapMaximumAchievableScore);
            bs.AddInt32(this.MapMaximumDifficultyLevel);
            bs.AddInt32(this.MapMaximumGoldRewardForStage);
            bs.AddInt32(this.MapMaximumNumberOfMaps);
            bs.AddFloat(this.MapStartXAxis);
            bs.AddFloat(this.MapStartYAxis);
            bs.AddInt32(this.MapStartingDifficultyLevel);
            bs.AddInt32(this.MapStartingNumberOfMaps);
            bs.AddInt32(this.MaxItemUpgradeCount);
            bs.AddInt32(this.MaxNbOfArmoryShopSlots);
            bs.AddInt32(this.MaxNbOfGearSlots);
            bs.AddInt32(this.MaxNbOfInventorySlots);
            bs.AddInt32(this.MaxNbOfRequiredScoreDifference);
            bs.AddInt32(this.MaxNbOfSkillUpgrades);
            bs.AddInt32(this.MinNbOfRequiredHeroLevelDifference);
            bs.AddInt32(this.MinNbOfRequiredPartyMembers);
            // The matching Get calls for AddInt32Array and AddFloatArray take no length argument,
            // so the array encoding itself tells the reader where the next value starts.
            bs.AddInt32Array(this.NormalDistributionChances);
            bs.AddInt32(this.RankingListItemRange);
            bs.AddFloat(this.SellToBuyPriceCutRatio);
            bs.AddFloatArray(this.TeamAStartingHeroXPositions);
            bs.AddFloatArray(this.TeamAStartingHeroYPositions);
            bs.AddFloatArray(this.TeamBStartingHeroXPositions);
            bs.AddFloatArray(this.TeamBStartingHeroYPositions);
            bs.AddInt32(this.UserRenewShopCostMultiplier);
            bs.AddInt32(this.UserRenewShopItemsCoolDown);
            bs.AddInt32(this.VaultExpandInventoryPriceCrystalMultiplier);
            bs.AddInt32(this.VaultExpandInventoryPriceGoldMultiplier);
            bs.AddInt32(this.VaultInventoryUpgradeStepSize);
            bs.AddInt32(this.VaultItemUpgradeCostMultiplierCrystal);
            bs.AddInt32(this.VaultItemUpgradeCostMultiplierGold);
            bs.AddFloatArray(this.VaultItemUpgradeProbabilityScale);
            bs.AddInt32(this.CrystalToGoldExchangeRate);
            bs.AddInt32(this.EnergyGiftReward);
            bs.AddInt32(this.FacebookPostEnergyReward);
            bs.AddInt32(this.MinRankBeforeDemotion);
            bs.AddInt32(this.Energy50Cost);
            bs.AddInt32(this.Energy100Cost);
            bs.AddFloat(this.CrystalsPerEnergy);
            bs.AddInt32(this.ThreatInitialValue);
            bs.AddInt32(this.ThreatIncrementFactor);
            bs.AddFloat(this.ThreatExMultiplier);
            bs.AddInt32(this.WoFInitialChance);
            bs.AddInt32(this.WoFWheelMaxRot);
            bs.AddInt32(this.WoFSpinFee);
            bs.AddFloat(this.GlobalGoldRewardCoeff);
            bs.AddFloat(this.TeamScoreDptoApRatio);
            bs.AddInt32(this.MfWinStreakExpRange);
            bs.AddInt32(this.MfPvPIterExpRange);
            bs.AddInt32(this.MfTeamScoreIterExpFactByPercent);
            bs.AddInt32(this.MfDaysActiveBeforeMax);
            bs.AddInt32(this.MfDaysActiveBeforeMin);
            bs.AddFloat(this.MaxTeamScore);
            bs.AddFloat(this.MaxPvPScore);
            bs.AddFloat(this.AttackPositionChangeDistance);
            bs.AddFloat(this.SkillTickFactor);
            bs.AddInt32(this.MaxEnergy);
            bs.AddFloat(this.AdSalesOfferCheckTime);
            bs.AddFloat(this.AdSalesOfferFrequencyTime);
            bs.AddInt32(this.MfRemoveLastMatches);
            bs.AddInt32(this.MfPvPDailyMatchupLimit);
            bs.AddFloat(this.MfAIDiffCoefficient);
            bs.AddInt32(this.GuildCreateFee);
            bs.AddFloat(this.CrystalsPerUpgradeMinute);
            bs.AddInt32(this.PvPPlayerTimeoutDuration);
            bs.AddInt32Array(this.VaultItemUpgradeGemPrices);
            bs.AddInt32(this.VaultItemUpgradeGemMaxLimit);
            bs.AddInt32Array(this.VaultPrepareItemUpgradeGemDurations);
            bs.AddFloatArray(this.VaultItemUpgradeGemChances);
            bs.AddFloat(this.PvPHealthBoostMultiplier);
            bs.AddInt32(this.SpecialRewardRepickCost);
            return bs.ToArray();
        }

        /// <summary>
        /// Assigns every property in declaration order and checks no ranges or array lengths. There
        /// is no try/catch, so a read that throws leaves the earlier properties already overwritten
        /// and the later ones unchanged.
        /// </summary>
        public void Deserialize(ByteStream bs)
        {
            this.BattleAttackRangeMapScaleCoefficient = bs.GetFloat();
            this.BattleMovementMapScaleCoefficient = bs.GetFloat();
            this.FacebookUserBonusCredits = bs.GetInt32();
            this.HeroEnergyDeductionAmount = bs.GetInt32();
            this.HeroMaxAchievableUpgradeDifferenceThreshold = bs.GetInt32();
            this.HeroMaxNumberOfAvailablePartySlots = bs.GetInt32();
            this.HeroSkillResetCostCrystal = bs.GetInt32();
            this.HeroSkillResetCostGold = bs.GetInt32();
            this.MapEndXAxis = bs.GetFloat();
            this.MapEndYAxis = bs.GetFloat();
            this.MapMaximumAchievableScore = bs.GetInt32();
            this.MapMaximumDifficultyLevel = bs.GetInt32();
            this.MapMaximumGoldRewardForStage = bs.GetInt32();
            this.MapMaximumNumberOfMaps = bs.GetInt32();
            this.MapStartXAxis = bs.GetFloat();
            this.MapStartYAxis = bs.GetFloat();
            this.MapStartingDifficultyLevel = bs.GetInt32();
            this.MapStartingNumberOfMaps = bs.GetInt32();
            this.MaxItemUpgradeCount = bs.GetInt32();
            this.MaxNbOfArmoryShopSlots = bs.GetInt32();
            this.MaxNbOfGearSlots = bs.GetInt32();
            this.MaxNbOfInventorySlots = bs.GetInt32();
            this.MaxNbOfRequiredScoreDifference = bs.GetInt32();
            this.MaxNbOfSkillUpgrades = bs.GetInt32();
            this.MinNbOfRequiredHeroLevelDifference = bs.GetInt32();
            this.MinNbOfRequiredPartyMembers = bs.GetInt32();
            this.NormalDistributionChances = bs.GetInt32Array();
            this.RankingListItemRange = bs.GetInt32();
            this.SellToBuyPriceCutRatio = bs.GetFloat();
            // The four team arrays are read in the order team A X, team A Y, team B X, team B Y,
            // the same sequence Serialize writes.
            this.TeamAStartingHeroXPositions = bs.GetFloatArray();
            this.TeamAStartingHeroYPositions = bs.GetFloatArray();
            this.TeamBStartingHeroXPositions = bs.GetFloatArray();
            this.TeamBStartingHeroYPositions = bs.GetFloatArray();
            this.UserRenewShopCostMultiplier = bs.GetInt32();
            this.UserRenewShopItemsCoolDown = bs.GetInt32();
            this.VaultExpandInventoryPriceCrystalMultiplier = bs.GetInt32();
            this.VaultExpandInventoryPriceGoldMultiplier = bs.GetInt32();
            this.VaultInventoryUpgradeStepSize = bs.GetInt32();
            this.VaultItemUpgradeCostMultiplierCrystal = bs.GetInt32();
            this.VaultItemUpgradeCostMultiplierGold = bs.GetInt32();
            // Read after the seven shop Int32 values as a Single array, with GetFloatArray like
            // the team coordinates.
            this.VaultItemUpgradeProbabilityScale = bs.GetFloatArray();
            this.CrystalToGoldExchangeRate = bs.GetInt32();
            this.EnergyGiftReward = bs.GetInt32();
            this.FacebookPostEnergyReward = bs.GetInt32();
            this.MinRankBeforeDemotion = bs.GetInt32();
            this.Energy50Cost = bs.GetInt32();
            this.Energy100Cost = bs.GetInt32();
            this.CrystalsPerEnergy = bs.GetFloat();
            this.ThreatInitialValue = bs.GetInt32();
            this.ThreatIncrementFactor = bs.GetInt32();
            this.ThreatExMultiplier = bs.GetFloat();
            this.WoFInitialChance = bs.GetInt32();
            this.WoFWheelMaxRot = bs.GetInt32();
            this.WoFSpinFee = bs.GetInt32();
            this.GlobalGoldRewardCoeff = bs.GetFloat();
            this.TeamScoreDptoApRatio = bs.GetFloat();
            this.MfWinStreakExpRange = bs.GetInt32();
            this.MfPvPIterExpRange = bs.GetInt32();
            this.MfTeamScoreIterExpFactByPercent = bs.GetInt32();
            this.MfDaysActiveBeforeMax = bs.GetInt32();
            this.MfDaysActiveBeforeMin = bs.GetInt32();
            this.MaxTeamScore = bs.GetFloat();
            this.MaxPvPScore = bs.GetFloat();
            this.AttackPositionChangeDistance = bs.GetFloat();
            this.SkillTickFactor = bs.GetFloat();
            this.MaxEnergy = bs.GetInt32();
            this.AdSalesOfferCheckTime = bs.GetFloat();
            this.AdSalesOfferFrequencyTime = bs.GetFloat();
            this.MfRemoveLastMatches = bs.GetInt32();
            this.MfPvPDailyMatchupLimit = bs.GetInt32();
            this.MfAIDiffCoefficient = bs.GetFloat();
            this.GuildCreateFee = bs.GetInt32();
            this.CrystalsPerUpgradeMinute = bs.GetFloat();
            this.PvPPlayerTimeoutDuration = bs.GetInt32();
            // The gem values are read in the order array, scalar, array, array. Reading
            // VaultItemUpgradeGemMaxLimit after the durations instead would take its bytes from
            // the wrong place.
            this.VaultItemUpgradeGemPrices = bs.GetInt32Array();
            this.VaultItemUpgradeGemMaxLimit = bs.GetInt32();
            this.VaultPrepareItemUpgradeGemDurations = bs.GetInt32Array();
            this.VaultItemUpgradeGemChances = bs.GetFloatArray();
            this.PvPHealthBoostMultiplier = bs.GetFloat();
            this.SpecialRewardRepickCost = bs.GetInt32();
        }

        #endregion " IStreamable "
    }
}
