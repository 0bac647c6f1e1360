/*
 * Skill definition: ID, name, description, five flags named after the effect values, timing
 * values, and one SkillEffectInfo for each of three tiers. Serialize writes the ID and text, the
 * five flags, TimeToWaitBeforeExecution, the Tier1, Tier2 and Tier3 effect records, and last
 * PreExecutionServerDelay; Deserialize reads in that order and rebuilds the tier dictionary from
 * scratch. DeserializeDictionary reads a count-prefixed list of these records keyed by skill ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.SkillData
{
    public class SkillInfo : IStreamable
    {

        /// <summary>
        /// Deserialize fills this with exactly Tier1, Tier2 and Tier3; Serialize looks up those
        /// three keys and throws KeyNotFoundException if one is absent.
        /// </summary>
        public Dictionary<SkillTier, SkillEffectInfo> SkillEffectsPerLevel;

        public bool EffectModifier1Active;
        public bool EffectModifier2Active;
        public bool DurationActive;
        public bool PeriodActive;
        public bool RepeatCountActive;
        public long TimeToWaitBeforeExecution;
        public long PreExecutionServerDelay;

        public Int32 SkillID;
        public string SkillName;
        public string SkillDescription;

        public SkillInfo(ByteStream bs)
        {
            Deserialize(bs);
        }

        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddInt32(SkillID);
            bs.AddString(SkillName);
            bs.AddString(SkillDescription);

            bs.AddBoolean(EffectModifier1Active);
            bs.AddBoolean(EffectModifier2Active);
            bs.AddBoolean(DurationActive);
            bs.AddBoolean(PeriodActive);
            bs.AddBoolean(RepeatCountActive);
            bs.AddInt64(TimeToWaitBeforeExecution);

            bs.AddBytes(SkillEffectsPerLevel[SkillTier.Tier1].Serialize());
            bs.AddBytes(SkillEffectsPerLevel[SkillTier.Tier2].Serialize());
            bs.AddBytes(SkillEffectsPerLevel[SkillTier.Tier3].Serialize());

            // Written after the tier records, not beside TimeToWaitBeforeExecution, so readers
            // must take it last.
            bs.AddInt64(PreExecutionServerDelay);
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            SkillID = bs.GetInt32();
            SkillName = bs.GetString();
            SkillDescription = bs.GetString();

            EffectModifier1Active = bs.GetBoolean();
            EffectModifier2Active = bs.GetBoolean();
            DurationActive = bs.GetBoolean();
            PeriodActive = bs.GetBoolean();
            RepeatCountActive = bs.GetBoolean();
            TimeToWaitBeforeExecution = bs.GetInt64();

            // A fresh dictionary replaces any earlier one, so repeated Deserialize calls never hit
            // duplicate tier keys.
            SkillEffectsPerLevel = new Dictionary<SkillTier, SkillEffectInfo>();

            SkillEffectsPerLevel.Add(SkillTier.Tier1, new SkillEffectInfo(bs));
            SkillEffectsPerLevel.Add(SkillTier.Tier2, new SkillEffectInfo(bs));
            SkillEffectsPerLevel.Add(SkillTier.Tier3, new SkillEffectInfo(bs));

            PreExecutionServerDelay = bs.GetInt64();
        }

        #region Additional Methods

        /// <summary>
        /// Deserialize a list of SkillInfo from the server as a dictionary of SkillID and SkillInfo
        /// </summary>
        public static Dictionary<int, SkillInfo> DeserializeDictionary(ByteStream bs)
        {
            var result = new Dictionary<int, SkillInfo>();
            Int32 itemCount = bs.GetInt32();

            for (int i = 0; i < itemCount; i++)
            {
                // Each entry carries the ID before the record, and the record repeats it as its
                // own first field, so the ID appears twice per entry; a duplicate ID makes Add
                // throw.
                Int32 SkillID = bs.GetInt32();
                result.Add(SkillID, new SkillInfo(bs));                
            }

            return result;
        }

        #endregion
    }
}
