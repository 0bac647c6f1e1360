/*
 * Holds a player's saved profile and turns it into one flat binary record over ByteStream, and
 * back again. Serialize writes scalar fields, count-prefixed collections and nested records (PvP
 * data, inventory items, guild info, upgrade slots) in a fixed order. Deserialize reads them back
 * in exactly that order from the same stream, and each nested record is rebuilt by its stream
 * constructor at the matching position. The wire order is not the order the properties are
 * declared in, so a new field must go in at the same position in both methods. Before writing
 * several of the collections and nested records, Serialize swaps a null for an empty instance on
 * the object itself.
 */
using System;
using System.Collections.Generic;
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.Documents.Guild;
using MapData = LegendaryLibrary.Models.General.MapData;

namespace LegendaryLibrary.Models.Documents.User
{
    public class UserData : IStreamable
    {
        public string UserId { get; set; }
        public string Name { get; set; }
        public int Energy { get; set; }
        public DateTime LastEnergyCalculationTime { get; set; }
        public int Gold { get; set; }
        public int Crystal { get; set; }
        public float Score { get; set; }
        public UserPvPData PvpData { get; set; }
        public int RenewShopCount { get; set; }
        public List<int> UserStore { get; set; }
        public DateTime LastShopRenewalTime { get; set; }
        public int LastPlayedMapId { get; set; }
        public int MaxAchievedMapId { get; set; }
        public MapData.MapModes LastPlayedMapMode { get; set; }
        public MapData.MapModes MaxAchievedMapMode { get; set; }
        public DateTime RegisteredOn { get; set; }
        public DateTime LastLoggedOn { get; set; }
        public int ConsecutiveLogins { get; set; }
        public byte CurrentTutorialStep { get; set; }
        public int MaximumInventorySlotSize { get; set; }
        public int MaxAchievedCharacterLevel { get; set; }
        public Dictionary<int, UserItem> Inventory { get; set; }
        /// <summary>
        /// The outer key is the stage id that Deserialize reads first. The inner map holds one int
        /// per map mode. Both levels are written as an Int32 count followed by their entries.
        /// </summary>
        public Dictionary<int, Dictionary<MapData.MapModes, int>> StageScores { get; set; }
        public Dictionary<string, int> AchievementProgress { get; set; }
        public float PartyHeroLevelAverage { get; set; }
        public string PlatformUserID { get; set; }
        public int AchievementPoints { get; set; }
        public bool NotificationsEnabled { get; set; }
        public string NotifIDEnergyFull { get; set; }
        public string NotifIDEnergyEnough { get; set; }
        public string NotifIDFreeRenew { get; set; }
        public DateTime LastPaymentDate { get; set; }
        public Dictionary<MapData.MapModes, int> EternalFightScores { get; set; }
        public Dictionary<MapData.MapModes, int> EternalFightDurations { get; set; }
        public Dictionary<MapData.MapModes, int> MaxAchievedEternalFightWaves { get; set; }   
        public PlatformTypes PlatformType { get; set; }
        public int WoFChance { get; set; }
        public int WoFFreeSpins { get; set; }
        public int WoFTotalSpins { get; set; }
        public int WoFWheelPos { get; set; }
        public int WoFDailySpin { get; set; }
        public DateTime LastWoFDailySpinDate { get; set; }
        public string NotifIDDailyWof { get; set; }
        public float TeamAttackPoints { get; set; }
        public float TeamDefensePoints { get; set; }
        public float TeamScore { get; set; }
        public bool IsMuted { get; set; }
        public DateTime MutedUntilDate { get; set; }
        public List<string> BlockList { get; set; }
        public string LastLoggedOnIP { get; set; }
        public Dictionary<UserGameOptions, bool> GameOptions { get; set; }
        public UserGuildInfo GuildInfo { get; set; }
        public ItemUpgradeSlot ItemUpgradeSlot { get; set; }
        public UpgradeGemSlots UpgradeGemSlot { get; set; }
        /// <summary>
        /// This is the only constructor, so every UserData is built through Deserialize. There is
        /// no parameterless way to make one.
        /// </summary>
        public UserData(ByteStream bs)
        {
            Deserialize(bs);
        }

        /// <summary>
        /// Each collection is written as an Int32 count followed by its entries. Enum values (map
        /// modes, platform type, option keys) are cast to a single byte each, and Deserialize casts
        /// those bytes back to the enum.
        /// </summary>
        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddString(UserId);
            bs.AddString(Name);
            bs.AddFloat(Score);
            // The PvP record's bytes go inline here. Deserialize rebuilds it with new
            // UserPvPData(bs) at the matching position, right after Score.
            bs.AddBytes(PvpData.Serialize());
            bs.AddInt32(Gold);
            bs.AddInt32(Crystal);
            bs.AddDateTime(RegisteredOn);
            bs.AddDateTime(LastLoggedOn);
            bs.AddInt32(ConsecutiveLogins);
            // UserStore is its count followed by each int, and Deserialize adds them to a fresh
            // list in the same order.
            bs.AddInt32(UserStore.Count);
            foreach (var x in UserStore) bs.AddInt32(x);
            bs.AddInt32(MaxAchievedCharacterLevel);
            bs.AddInt32(MaximumInventorySlotSize);
            bs.AddByte((byte)MaxAchievedMapMode);
            bs.AddInt32(MaxAchievedMapId);

            // Replacing a null here changes the object itself: after Serialize, StageScores is an
            // empty dictionary rather than null, and a zero count is written.
            if (StageScores == null)
                StageScores = new Dictionary<int, Dictionary<MapData.MapModes, int>>();

            bs.AddInt32(StageScores.Count);
            // Example: a stage 3 holding two mode scores is written as 3, then 2, then a mode byte
            // and an Int32 score for each of the two entries. The outer stage count comes before
            // all stages.
            foreach (var x in StageScores)
            {
                bs.AddInt32(x.Key);
                bs.AddInt32(x.Value.Count);
                foreach (var y in x.Value)
                {
                    bs.AddByte((byte)y.Key);
                    bs.AddInt32(y.Value);
                }
            }
            bs.AddInt32(RenewShopCount);
            bs.AddDateTime(LastShopRenewalTime);

            if (Inventory == null)
                Inventory = new Dictionary<int, UserItem>();

            bs.AddInt32(Inventory.Count);
            foreach (var x in Inventory)
            {
                bs.AddInt32(x.Key);
                // Each inventory entry is the dictionary key followed by the item's own ItemId and
                // Level. The key is stored separately from the ItemId inside the item.
                bs.AddBytes(x.Value.Serialize());
            }
            bs.AddByte(CurrentTutorialStep);
            if (AchievementProgress == null)
                AchievementProgress = new Dictionary<string, int>();

            bs.AddInt32(AchievementProgress.Count);
            foreach (var x in AchievementProgress)
            {
                bs.AddString(x.Key);
                bs.AddInt32(x.Value);
            }
            bs.AddInt32(Energy);
            bs.AddDateTime(LastEnergyCalculationTime);
            bs.AddInt32(LastPlayedMapId);
            bs.AddByte((byte)LastPlayedMapMode);
            bs.AddFloat(PartyHeroLevelAverage);
            bs.AddString(PlatformUserID);
            bs.AddInt32(AchievementPoints);
            bs.AddBoolean(NotificationsEnabled);
            // Null notification IDs are written as empty strings, so after a round trip they come
            // back as empty strings, not null.
            bs.AddString(NotifIDEnergyFull ?? "");
            bs.AddString(NotifIDEnergyEnough ?? "");
            bs.AddString(NotifIDFreeRenew ?? "");
            bs.AddDateTime(LastPaymentDate);

            if (EternalFightScores == null)
                EternalFightScores = new Dictionary<MapData.MapModes, int>();

            bs.AddInt32(EternalFightScores.Count);
            foreach (var x in EternalFightScores)
            {
                bs.AddByte((byte)x.Key);
                bs.AddInt32(x.Value);
            }

            if (EternalFightDurations == null)
                EternalFightDurations = new Dictionary<MapData.MapModes, int>();

            bs.AddInt32(EternalFightDurations.Count);
            foreach (var x in EternalFightDurations)
            {
                bs.AddByte((byte)x.Key);
                bs.AddInt32(x.Value);
            }

            if (MaxAchievedEternalFightWaves == null)
                MaxAchievedEternalFightWaves = new Dictionary<MapData.MapModes, int>();

            bs.AddInt32(MaxAchievedEternalFightWaves.Count);
            foreach (var x in MaxAchievedEternalFightWaves)
            {
                bs.AddByte((byte)x.Key);
                bs.AddInt32(x.Value);
            }

            bs.AddByte((byte)PlatformType);
            bs.AddInt32(WoFChance);
            bs.AddInt32(WoFFreeSpins);
            bs.AddInt32(WoFTotalSpins);
            bs.AddInt32(WoFWheelPos);
            bs.AddInt32(WoFDailySpin);
            bs.AddDateTime(LastWoFDailySpinDate);
            bs.AddString(NotifIDDailyWof ?? string.Empty);
            bs.AddFloat(TeamAttackPoints);
            bs.AddFloat(TeamDefensePoints);
            bs.AddFloat(TeamScore);
            bs.AddBoolean(IsMuted);
            bs.AddDateTime(MutedUntilDate);

            if (BlockList == null)
                BlockList = new List<string>();

            // Block list entries are plain strings written after their count.
            bs.AddInt32(BlockList.Count);
            foreach (var x in BlockList)
                bs.AddString(x);

            // A null IP is written as an empty string, in the same way as the notification IDs.
            bs.AddString(LastLoggedOnIP ?? "");

            if (GameOptions == null)
                GameOptions = new Dictionary<UserGameOptions, bool>();

            // This is the same layout that SerializeUserOptions produces: a count, then a key byte
            // and a Boolean for each option.
            bs.AddInt32(GameOptions.Count);
            foreach (var x in GameOptions)
            {
                bs.AddByte((byte)x.Key);
                bs.AddBoolean(x.Value);
            }

            // The three trailing nested records are replaced with fresh defaults when null, so
            // their blocks are always present in the output. A new UserGuildInfo stamps JoinedAt
            // with the current UTC time.
            if (GuildInfo == null)
                GuildInfo = new UserGuildInfo();
            bs.AddBytes(GuildInfo.Serialize());

			if (this.ItemUpgradeSlot == null)
				this.ItemUpgradeSlot = new ItemUpgradeSlot();
			bs.AddBytes(this.ItemUpgradeSlot.Serialize());

            if (UpgradeGemSlot == null)
                UpgradeGemSlot = new UpgradeGemSlots();
            bs.AddBytes(UpgradeGemSlot.Serialize());

            return bs.ToArray();
        }

        /// <summary>
        /// Collections are recreated first, so an empty stream gives a blank profile with empty
        /// collections. Any other read failure throws to the caller.
        /// </summary>
        public void Deserialize(ByteStream bs)
        {
            try
            {
                // Fresh collections mean that calling Deserialize a second time on the same object
                // replaces the earlier contents instead of appending to them.
                UserStore = new List<int>();
                StageScores = new Dictionary<int, Dictionary<MapData.MapModes, int>>();
                Inventory = new Dictionary<int, UserItem>();
                AchievementProgress = new Dictionary<string, int>();

                EternalFightScores = new Dictionary<MapData.MapModes, int>();
                EternalFightDurations = new Dictionary<MapData.MapModes, int>();
                MaxAchievedEternalFightWaves = new Dictionary<MapData.MapModes, int>();
                BlockList = new List<string>();
                GameOptions = new Dictionary<UserGameOptions, bool>();

                // Reads must follow Serialize field for field. Serialize writes no field names or
                // markers, so one misplaced read shifts every value after it.
                UserId = bs.GetString();
                Name = bs.GetString();
                Score = bs.GetFloat();
                // The PvP record reads its own fields from the shared stream, and reading
                // continues with Gold.
                PvpData = new UserPvPData(bs);
                Gold = bs.GetInt32();
                Crystal = bs.GetInt32();
                RegisteredOn = bs.GetDateTime();
                LastLoggedOn = bs.GetDateTime();
                ConsecutiveLogins = bs.GetInt32();
                var userStoreCount = bs.GetInt32();

                for (var i = 0; i < userStoreCount; i++)
                    UserStore.Add(bs.GetInt32());

                MaxAchievedCharacterLevel = bs.GetInt32();
                MaximumInventorySlotSize = bs.GetInt32();
                MaxAchievedMapMode = (MapData.MapModes)bs.GetByte();
                MaxAchievedMapId = bs.GetInt32();

                var stageScoreCount = bs.GetInt32();
                for (var i = 0; i < stageScoreCount; i++)
                {
                    var stageId = bs.GetInt32();
                    // Add throws on a repeated stage id.
                    StageScores.Add(stageId, new Dictionary<MapData.MapModes, int>());

                    var stageMapModeScoreCount = bs.GetInt32();
                    for (var j = 0; j < stageMapModeScoreCount; j++)
                        StageScores[stageId].Add((MapData.MapModes)bs.GetByte(), bs.GetInt32());
                }
                RenewShopCount = bs.GetInt32();
                LastShopRenewalTime = bs.GetDateTime();

                int inventoryCount = bs.GetInt32();
                for (var i = 0; i < inventoryCount; i++)
                {
                    int key = bs.GetInt32();
                    // A repeated inventory key makes Add throw. The catch below does not take it,
                    // because it only handles a stream of zero length.
                    Inventory.Add(key, new UserItem(bs));
                }

                CurrentTutorialStep = bs.GetByte();
                var achievementProgressCount = bs.GetInt32();
                for (var i = 0; i < achievementProgressCount; i++)
                    AchievementProgress.Add(bs.GetString(), bs.GetInt32());
                Energy = bs.GetInt32();
                LastEnergyCalculationTime = bs.GetDateTime();
                LastPlayedMapId = bs.GetInt32();
                LastPlayedMapMode = (MapData.MapModes)bs.GetByte();
                PartyHeroLevelAverage = bs.GetFloat();
                PlatformUserID = bs.GetString();
                AchievementPoints = bs.GetInt32();

                NotificationsEnabled = bs.GetBoolean();
                NotifIDEnergyFull = bs.GetString();
                NotifIDEnergyEnough = bs.GetString();
                NotifIDFreeRenew = bs.GetString();
                LastPaymentDate = bs.GetDateTime();

                var eternalFightScoreCount = bs.GetInt32();
                for (var i = 0; i < eternalFightScoreCount; i++)
                {
                    // The locals make the byte-then-int order explicit. A repeated mode byte makes
                    // Add throw.
                    var key = (MapData.MapModes)bs.GetByte();
                    var val = bs.GetInt32();
                    EternalFightScores.Add(key, val);
                }

                var eternalFightDurationCount = bs.GetInt32();
                for (var i = 0; i < eternalFightDurationCount; i++)
                {
                    var key = (MapData.MapModes)bs.GetByte();
                    var val = bs.GetInt32();
                    EternalFightDurations.Add(key, val);
                }

                var maxEFWaveCount = bs.GetInt32();
                for (var i = 0; i < maxEFWaveCount; i++)
                {
                    var key = (MapData.MapModes)bs.GetByte();
                    var val = bs.GetInt32();
                    MaxAchievedEternalFightWaves.Add(key, val);
                }

                PlatformType = (PlatformTypes)bs.GetByte();
                WoFChance = bs.GetInt32();
                WoFFreeSpins = bs.GetInt32();
                WoFTotalSpins = bs.GetInt32();
                WoFWheelPos = bs.GetInt32();
                WoFDailySpin = bs.GetInt32();
                LastWoFDailySpinDate = bs.GetDateTime();
                NotifIDDailyWof = bs.GetString();
                TeamAttackPoints = bs.GetFloat();
                TeamDefensePoints = bs.GetFloat();
                TeamScore = bs.GetFloat();
                IsMuted = bs.GetBoolean();
                MutedUntilDate = bs.GetDateTime();

                var blockListCount = bs.GetInt32();
                for (var i = 0; i < blockListCount; i++)
                    BlockList.Add(bs.GetString());

                LastLoggedOnIP = bs.GetString();

                var optionCount = bs.GetInt32();
                for (var i = 0; i < optionCount; i++)
                {
                    // Each option is a key byte cast back to UserGameOptions, then a Boolean. A
                    // repeated key makes Add throw.
                    var userOption = (UserGameOptions)bs.GetByte();
                    var value = bs.GetBoolean();
                    GameOptions.Add(userOption, value);
                }

                // These three are read in the order Serialize appends them: guild info, item
                // upgrade slot, gem slots.
                GuildInfo = new UserGuildInfo(bs);
				this.ItemUpgradeSlot = new ItemUpgradeSlot(bs);
                UpgradeGemSlot = new UpgradeGemSlots(bs);
            }
            catch (IndexOutOfRangeException) when (bs.Length == 0)
            {
                // An empty stream is how a blank profile is made.
            }
        }

        /// <summary>
        /// Encodes an option dictionary in the same layout as the GameOptions block of Serialize,
        /// so options can be encoded on their own. Unlike Serialize, it does not replace a null
        /// argument, and reading Count on null throws.
        /// </summary>
        public static byte[] SerializeUserOptions(Dictionary<UserGameOptions, bool> dictionary)
        {
            var bs = new ByteStream();
            bs.AddInt32(dictionary.Count);
            foreach (var kvp in dictionary)
            {
                bs.AddByte((byte)kvp.Key);
                bs.AddBoolean(kvp.Value);
            }
            return bs.ToArray();
        }
    }
}
