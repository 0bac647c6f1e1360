/*
 * Records one PvE session as a StatUpdate tagged PvEStat: heroes picked, how often each skill was
 * used, peak damage and heal, and kills grouped by enemy race and class. Serialize writes the hero
 * list, the skill counts, the two peaks and the nested kill map in that order, and Deserialize
 * reads the same layout back. The type tag is not part of this payload; StatUpdate.SerializeList
 * writes it separately before these bytes.
 */
using LegendaryLibrary.Models.General.CharacterData;
using static LegendaryLibrary.Models.General.CharacterData.Enemy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LegendaryLibrary.Models.General.ProfileData
{
    public class PvEStatUpdate : StatUpdate
    {
        /// <summary>
        /// Sets the PvEStat tag, which SerializeList uses to choose this class's cast, and starts
        /// every collection empty.
        /// </summary>
        public PvEStatUpdate()
        {
            StatUpdateType = StatUpdateType.PvEStat;
            ChosenHeroes = new List<CharacterTypes>();
            SkillUsageCount = new Dictionary<int, int>();
            MaxDamage = 0;
            MaxHeal = 0;
            EnemyKillCount = new Dictionary<AIRaces, Dictionary<AIClasses, int>>();
        }

        public List<CharacterTypes> ChosenHeroes { get; set; }

        /// <summary>
        /// Key is a skill ID and value is its use count; written as Int32 pairs after a count.
        /// </summary>
        public Dictionary<int, int> SkillUsageCount { get; set; }
        
        public int MaxDamage { get; set; }

        public int MaxHeal { get; set; }

        /// <summary>
        /// Kill counts keyed first by enemy race, then by class within that race.
        /// </summary>
        public Dictionary<AIRaces, Dictionary<AIClasses, int>> EnemyKillCount { get; set; }

        public sealed override byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            if (ChosenHeroes == null)
            {
                ChosenHeroes = new List<CharacterTypes>();
            }
            // Heroes are written as a count then one byte each, so duplicates in the list are
            // kept.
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
            if(EnemyKillCount == null)
            {
                EnemyKillCount = new Dictionary<AIRaces, Dictionary<AIClasses, int>>();
            }
            // Example: {raceA: {classX: 5}} writes count 1, the race byte, inner count 1, the
            // class byte, then 5.
            bs.AddInt32(EnemyKillCount.Count);
            foreach(KeyValuePair<AIRaces, Dictionary<AIClasses, int>> Race in EnemyKillCount)
            {
                bs.AddByte((byte)Race.Key);
                bs.AddInt32(Race.Value.Count);
                foreach(KeyValuePair<AIClasses, int> Class in Race.Value)
                {
                    bs.AddByte((byte)Class.Key);
                    bs.AddInt32(Class.Value);
                }
            }
            return bs.ToArray();
        }

        /// <summary>
        /// Any read failure, such as a truncated stream or a duplicate key, throws to the caller.
        /// </summary>
        public sealed override void Deserialize(ByteStream bs)
        {
            // Collections are replaced before reading, so no entries from an earlier state remain.
            ChosenHeroes = new List<CharacterTypes>();
            SkillUsageCount = new Dictionary<int, int>();
            EnemyKillCount = new Dictionary<AIRaces, Dictionary<AIClasses, int>>();
            int CharacterCount = bs.GetInt32();
            for (int CharacterIndex = 0; CharacterIndex < CharacterCount; CharacterIndex++)
            {
                ChosenHeroes.Add((CharacterTypes)bs.GetByte());
            }
            int SkillCount = bs.GetInt32();
            for (int SkillIndex = 0; SkillIndex < SkillCount; SkillIndex++)
            {
                // Left-to-right argument evaluation reads the skill ID before its count, as
                // Serialize wrote them; a repeated skill ID throws.
                SkillUsageCount.Add(bs.GetInt32(), bs.GetInt32());
            }
            MaxDamage = bs.GetInt32();
            MaxHeal = bs.GetInt32();
            int RaceCount = bs.GetInt32();
            for (int RaceIndex = 0; RaceIndex < RaceCount; RaceIndex++)
            {
                AIRaces Race = (AIRaces)bs.GetByte();
                // A race that appears twice throws here.
                EnemyKillCount.Add(Race, new Dictionary<AIClasses, int>());
                int ClassCount = bs.GetInt32();
                for (int ClassIndex = 0; ClassIndex < ClassCount; ClassIndex++)
                {
                    // The class byte is read before its kill count; a class repeated within one
                    // race throws.
                    EnemyKillCount[Race].Add((AIClasses)bs.GetByte(), bs.GetInt32());
                }
            }
        }
    }
}
