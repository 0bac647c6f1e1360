/*
 * Carries a player's full profile and converts it to and from a flat byte sequence through
 * ByteStream. The profile covers identity, map progress, PvP data, per-stage and per-mode scores,
 * hero summaries, combat records and guild info. Serialize writes every field in a fixed order and
 * Deserialize reads them back in that same order, so together the two methods define the wire
 * layout. Any field added, removed or moved in one must change the same way in the other.
 * Collections go out as a count followed by entries, and nested objects as their own serialized
 * bytes. Serialize also replaces null collections and nested objects on the instance with empty
 * ones before writing them.
 */
using LegendaryLibrary.Models.Documents.Guild;
using LegendaryLibrary.Models.Documents.User;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.MapData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.ProfileData
{
    public class ProfileData : IStreamable
    {
        /// <summary>
        /// Leaves every collection and nested object null; Serialize substitutes empty ones when it
        /// needs them.
        /// </summary>
        public ProfileData() { }

        /// <summary>
        /// Reads the whole profile starting at the stream's current position, advancing the stream
        /// past every field it consumes.
        /// </summary>
        public ProfileData(ByteStream bs)
        {
            Deserialize(bs);
        }

        public string UserID { get; set; }

        public string Name { get; set; }

        public int LastPlayedMapId { get; set; }

        public int MaxAchievedMapId { get; set; }

        public MapModes LastPlayedMapMode { get; set; }

        public MapModes MaxAchievedMapMode { get; set; }

        public UserPvPData PvpData { get; set; }

        /// <summary>
        /// Outer key is a stage ID and the inner map gives a score per map mode; both levels are
        /// written as counted lists.
        /// </summary>
        public Dictionary<int, Dictionary<MapModes, int>> StageScores { get; set; }

        public float PartyHeroLevelAverage { get; set; }

        public Dictionary<MapModes, int> EternalFightScores { get; set; }

        public Dictionary<MapModes, int> EternalFightDurations { get; set; }

        public Dictionary<MapModes, int> MaxAchievedEternalFightWaves { get; set; }

        public Dictionary<int, HeroSummary> HeroSummaries { get; set; }

        public int AchievementPoints { get; set; }

        /// <summary>
        /// Free-form string pairs; Deserialize throws if the stream holds the same key twice.
        /// </summary>
        public Dictionary<string, string> ExtendedProfileData { get; set; }

        public int MaxDamagePvP { get; set; }

        public int MaxHealPvP { get; set; }

        public int MostUsedSkillPvP { get; set; }

        public CharacterTypes MostUsedHeroPvP { get; set; }

        public int KilledEnemyCountPvP { get; set; }

        public int MaxDamage { get; set; }

        public int MaxHeal { get; set; }

        public int MostUsedSkill { get; set; }

        public CharacterTypes MostUsedHero { get; set; }

        public int KilledEnemyCount { get; set; }

        public string PlatformUserID { get; set; }

        public CharacterTypes HighestLevelHero { get; set; }

        public bool IsAccountDeleted { get; set; }

        public float TeamScore { get; set; }

        public GuildSummary GuildSummary { get; set; }

        public UserGuildInfo UserGuildInfo { get; set; }

        /// <summary>
        /// Each call builds its bytes in a fresh ByteStream, so nothing carries over between calls.
        /// </summary>
        public byte[] Serialize()
        {
            ByteStream bs = new ByteStream();            
            bs.AddString(UserID);
            bs.AddString(Name);
            bs.AddInt32(LastPlayedMapId);
            bs.AddInt32(MaxAchievedMapId);
            // Enums go out as a single byte and Deserialize casts that byte back, so only enum
            // values that fit in a byte round-trip unchanged.
            bs.AddByte((byte)LastPlayedMapMode);
            bs.AddByte((byte)MaxAchievedMapMode);
            // The null replacement is stored on this instance, not just used for the write, so
            // serializing changes the object.
            if (PvpData == null)
            {
                PvpData = new UserPvPData();
            }
            bs.AddBytes(PvpData.Serialize());
            if (StageScores == null)
            {
                StageScores = new Dictionary<int, Dictionary<MapModes, int>>();
            }
            // Example: StageScores {3: {modeA: 100, modeB: 80}} writes count 1, key 3, inner count
            // 2, then a mode byte and an Int32 score for each of the two modes.
            bs.AddInt32(StageScores.Count);
            foreach (KeyValuePair<int, Dictionary<MapModes, int>> Stage in StageScores)
            {
                bs.AddInt32(Stage.Key);
                bs.AddInt32(Stage.Value.Count);
                foreach (KeyValuePair<MapModes, int> Mode in Stage.Value)
                {
                    bs.AddByte((byte)Mode.Key);
                    bs.AddInt32(Mode.Value);
                }
            }
            bs.AddFloat(PartyHeroLevelAverage);
            if (EternalFightScores == null)
            {
                EternalFightScores = new Dictionary<MapModes, int>();
            }
            bs.AddInt32(EternalFightScores.Count);
            foreach (KeyValuePair<MapModes, int> Mode in EternalFightScores)
            {
                bs.AddByte((byte)Mode.Key);
                bs.AddInt32(Mode.Value);
            }
            if (EternalFightDurations == null)
            {
                EternalFightDurations = new Dictionary<MapModes, int>();
            }
            bs.AddInt32(EternalFightDurations.Count);
            foreach (KeyValuePair<MapModes, int> Mode in EternalFightDurations)
            {
                bs.AddByte((byte)Mode.Key);
                bs.AddInt32(Mode.Value);
            }
            if (MaxAchievedEternalFightWaves == null)
            {
                MaxAchievedEternalFightWaves = new Dictionary<MapModes, int>();
            }
            bs.AddInt32(MaxAchievedEternalFightWaves.Count);
            foreach (KeyValuePair<MapModes, int> Mode in MaxAchievedEternalFightWaves)
            {
                bs.AddByte((byte)Mode.Key);
                bs.AddInt32(Mode.Value);
            }
            if (HeroSummaries == null)
            {
                HeroSummaries = new Dictionary<int, HeroSummary>();
            }
            bs.AddInt32(HeroSummaries.Count);
            foreach (KeyValuePair<int, HeroSummary> Summary in HeroSummaries)
            {
                bs.AddInt32(Summary.Key);
                // The key goes out before the summary's bytes, the order Deserialize relies on
                // when it reads them back.
                bs.AddBytes(Summary.Value.Serialize());
            }
            bs.AddInt32(AchievementPoints);
            if (ExtendedProfileData == null)
            {
                ExtendedProfileData = new Dictionary<string, string>();
            }
            bs.AddInt32(ExtendedProfileData.Count);
            foreach (KeyValuePair<string, string> Data in ExtendedProfileData)
            {
                bs.AddString(Data.Key);
                bs.AddString(Data.Value);
            }
            bs.AddInt32(MaxDamagePvP);
            bs.AddInt32(MaxHealPvP);
            bs.AddInt32(MostUsedSkillPvP);
            bs.AddByte((byte)MostUsedHeroPvP);
            bs.AddInt32(KilledEnemyCountPvP);
            bs.AddInt32(MaxDamage);
            bs.AddInt32(MaxHeal);
            bs.AddInt32(MostUsedSkill);
            bs.AddByte((byte)MostUsedHero);
            bs.AddInt32(KilledEnemyCount);
            // A null PlatformUserID is written as an empty string, so after a round trip it reads
            // back as empty rather than null.
            bs.AddString(!string.IsNullOrEmpty(PlatformUserID) ? PlatformUserID : string.Empty);
            bs.AddByte((byte)HighestLevelHero);
            bs.AddBoolean(IsAccountDeleted);
            bs.AddFloat(TeamScore);
            if (GuildSummary == null)
            {
                GuildSummary = new GuildSummary();
            }
            // The nested bytes are read back by the GuildSummary stream constructor at the same
            // position in the sequence.
            bs.AddBytes(GuildSummary.Serialize());
            if(UserGuildInfo == null)
            {
                UserGuildInfo = new UserGuildInfo();
            }
            bs.AddBytes(UserGuildInfo.Serialize());            
            return bs.ToArray();
        }

        /// <summary>
        /// All six collections are replaced before reading, so deserializing into an existing
        /// instance discards old entries instead of merging them.
        /// </summary>
        public void Deserialize(ByteStream bs)
        {
            EternalFightDurations = new Dictionary<MapModes, int>();
            ExtendedProfileData = new Dictionary<string, string>();
            EternalFightScores = new Dictionary<MapModes, int>();
            MaxAchievedEternalFightWaves = new Dictionary<MapModes, int>();
            HeroSummaries = new Dictionary<int, HeroSummary>();
            StageScores = new Dictionary<int, Dictionary<MapModes, int>>();
            UserID = bs.GetString();
            Name = bs.GetString();
            LastPlayedMapId = bs.GetInt32();
            MaxAchievedMapId = bs.GetInt32();
            LastPlayedMapMode = (MapModes)bs.GetByte();
            MaxAchievedMapMode = (MapModes)bs.GetByte();
            // UserPvPData consumes its own section of the stream here, mirroring the AddBytes call
            // in Serialize.
            PvpData = new UserPvPData(bs);
            int StageCount = bs.GetInt32();
            for (int StageIndex = 0; StageIndex < StageCount; StageIndex++)
            {
                int StageID = bs.GetInt32();
                // The inner dictionary is created before its modes are read; a stage ID that
                // appears twice makes Add throw.
                StageScores.Add(StageID, new Dictionary<MapModes, int>());
                int ModeCount = bs.GetInt32();
                for (int ModeIndex = 0; ModeIndex < ModeCount; ModeIndex++)
                {
                    // C# evaluates arguments left to right, so the mode byte is read before its
                    // score, matching the write order.
                    StageScores[StageID].Add((MapModes)bs.GetByte(), bs.GetInt32());
                }
            }
            PartyHeroLevelAverage = bs.GetFloat();
            int EternalFightCount = bs.GetInt32();
            for (int EternalFightIndex = 0; EternalFightIndex < EternalFightCount; EternalFightIndex++)
            {
                EternalFightScores.Add((MapModes)bs.GetByte(), bs.GetInt32());
            }
            int EternalFightDurationCount = bs.GetInt32();
            for (int EternalFightIndex = 0; EternalFightIndex < EternalFightDurationCount; EternalFightIndex++)
            {
                EternalFightDurations.Add((MapModes)bs.GetByte(), bs.GetInt32());
            }
            int MaxAchievedEternalWavesCount = bs.GetInt32();
            for (int EternalFightIndex = 0; EternalFightIndex < MaxAchievedEternalWavesCount; EternalFightIndex++)
            {
                MaxAchievedEternalFightWaves.Add((MapModes)bs.GetByte(), bs.GetInt32());
            }
            int HeroSummaryCount = bs.GetInt32();
            for (int SummaryIndex = 0; SummaryIndex < HeroSummaryCount; SummaryIndex++)
            {
                // The hero key is read before HeroSummary consumes its bytes, matching Serialize's
                // key-then-summary order; a repeated key throws.
                HeroSummaries.Add(bs.GetInt32(), new HeroSummary(bs));
            }
            AchievementPoints = bs.GetInt32();
            int DataCount = bs.GetInt32();
            for (int DataIndex = 0; DataIndex < DataCount; DataIndex++)
            {
                // Key then value, by left-to-right argument evaluation; a duplicate key throws.
                ExtendedProfileData.Add(bs.GetString(), bs.GetString());
            }
            MaxDamagePvP = bs.GetInt32();
            MaxHealPvP = bs.GetInt32();
            MostUsedSkillPvP = bs.GetInt32();
            MostUsedHeroPvP = (CharacterTypes)bs.GetByte();
            KilledEnemyCountPvP = bs.GetInt32();
            MaxDamage = bs.GetInt32();
            MaxHeal = bs.GetInt32();
            MostUsedSkill = bs.GetInt32();
            MostUsedHero = (CharacterTypes)bs.GetByte();
            KilledEnemyCount = bs.GetInt32();
            PlatformUserID = bs.GetString();
            HighestLevelHero = (CharacterTypes)bs.GetByte();
            IsAccountDeleted = bs.GetBoolean();
            TeamScore = bs.GetFloat();
            // The last two nested objects are read in the same order Serialize wrote them,
            // GuildSummary first.
            GuildSummary = new GuildSummary(bs);
            UserGuildInfo = new UserGuildInfo(bs);
        }
    }
}
