/*
 * Per-tier effect numbers for a skill, two float modifiers, a duration, a period and a repeat
 * count, held in public fields. SkillInfo reads three of these back to back, so Serialize's order
 * must match Deserialize's exactly.
 */
using System.Linq;

namespace LegendaryLibrary.Models.General.SkillData
{
    public class SkillEffectInfo : IStreamable
    {
        public float EffectModifier1;
        public float EffectModifier2;
        public long Duration;
        public long Period;
        public int RepeatCount;

        public SkillEffectInfo(ByteStream bs)
        {
            Deserialize(bs);
        }

        /// <summary>
        /// Floats first, then the two longs, then the int; a reader must use the same widths in the
        /// same order.
        /// </summary>
        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddFloat(EffectModifier1);
            bs.AddFloat(EffectModifier2);
            bs.AddInt64(Duration);
            bs.AddInt64(Period);
            bs.AddInt32(RepeatCount);
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            // A truncated record throws to the caller.
            EffectModifier1 = bs.GetFloat();
            EffectModifier2 = bs.GetFloat();
            Duration = bs.GetInt64();
            Period = bs.GetInt64();
            RepeatCount = bs.GetInt32();
        }
    }
}
