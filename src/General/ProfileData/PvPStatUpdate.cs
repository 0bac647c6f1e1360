/*
 * Records one PvP session's heroes, skill use counts, peak damage and heal, and kills per enemy
 * character type as a StatUpdate. The layout matches PvEStatUpdate except that kills form a flat
 * map from character-type byte to count instead of a race/class nesting. No constructor is
 * declared, so the collections start null until Serialize substitutes empty ones or Deserialize
 * creates them. The caller sets StatUpdateType to PvPStat for SerializeList to pick this class.
 */
using LegendaryLibrary.Models.General.CharacterData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LegendaryLibrary.Models.General.ProfileData
{
    public class PvPStatUpdate : StatUpdate
    {
        public List<CharacterTypes> ChosenHeroes { get; set; }

        public Dictionary<int, int> SkillUsageCount { get; set; }

        public int MaxDamage { get; set; }

        public int MaxHeal { get; set; }

        /// <summary>
        /// Keyed by enemy character type; each entry is written as a byte followed by an Int32
        /// count.
        /// </summary>
        public Dictionary<CharacterTypes, int> EnemyKillCount { get; set; }

        public sealed override byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            if (ChosenHeroes == null)
            {
                ChosenHeroes = new List<CharacterTypes>();
            }
            bs.AddInt32(ChosenHeroes.Count);
            foreach (CharacterTypes Character in ChosenHeroes)
            {
                bs.AddByte((byte)Character);
            }
            if (SkillUsageCount == null)
            {
                SkillUsageCount = new Dictionary<int, int>();
            }
            bs.AddInt32(SkillUsageCount.Count);
            foreach (KeyValuePair<int, int> Skill in SkillUsageCount)
            {
                bs.AddInt32(Skill.Key);
                bs.AddInt32(Skill.Value);
            }
            bs.AddInt32(MaxDamage);
            bs.AddInt32(MaxHeal);
            if (EnemyKillCount == null)
            {
                EnemyKillCount = new Dictionary<CharacterTypes, int>();
            }
            // Example: {heroA: 2, heroB: 1} writes count 2, then heroA's byte with 2 and heroB's
            // byte with 1.
            bs.AddInt32(EnemyKillCount.Count);
            foreach (KeyValuePair<CharacterTypes, int> Class in EnemyKillCount)
            {
                bs.AddByte((byte)Class.Key);
                bs.AddInt32(Class.Value);
            }
            return bs.ToArray();
        }

        /// <summary>
        /// Collections are reset before reading, so a second read does not merge with the first.
        /// </summary>
        public sealed override void Deserialize(ByteStream bs)
        {
            ChosenHeroes = new List<CharacterTypes>();
            SkillUsageCount = new Dictionary<int, int>();
            EnemyKillCount = new Dictionary<CharacterTypes, int>();
            int CharacterCount = bs.GetInt32();
            for (int CharacterIndex = 0; CharacterIndex < CharacterCount; CharacterIndex++)
            {
                ChosenHeroes.Add((CharacterTypes)bs.GetByte());
            }
            int SkillCount = bs.GetInt32();
            for (int SkillIndex = 0; SkillIndex < SkillCount; SkillIndex++)
            {
                // The skill ID is read before its count by left-to-right evaluation; a duplicate
                // ID throws.
                SkillUsageCount.Add(bs.GetInt32(), bs.GetInt32());
            }
            MaxDamage = bs.GetInt32();
            MaxHeal = bs.GetInt32();
            int ClassCount = bs.GetInt32();
            for (int ClassIndex = 0; ClassIndex < ClassCount; ClassIndex++)
            {
                // The type byte is read before its kill count; a character type repeated in the
                // stream throws.
                EnemyKillCount.Add((CharacterTypes)bs.GetByte(), bs.GetInt32());
            }
        }
    }
}
