/*
 * Skill definition plus runtime values such as RemainingCooldown and IsAvailable, exchanged as one
 * flat record. Serialize writes nine values in property order, with SkillType sent as a single
 * byte of the nested enum; Deserialize reads them in that same order, so the two lists must stay
 * aligned field for field.
 */
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.SkillData
{
    public class Skill : IStreamable
    {
        public Skill(ByteStream bs)
        {
            Deserialize(bs);
        }

        public int SkillId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public SkillTypes SkillType { get; set; }
        public float CooldownTime { get; set; }
        public bool IsPassive { get; set; }
        public bool IsAvailable { get; set; }
        public float RemainingCooldown { get; set; }
        public int LevelRequirement { get; set; }


        /// <summary>
        /// Byte-backed kinds numbered 0 to 3, each sent as one byte.
        /// </summary>
        public enum SkillTypes : byte
        {
            Self,
            CurrentTarget,
            ManuelTarget,
            Mass
        }

        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddInt32(SkillId);
            bs.AddString(Name);
            bs.AddString(Description);
            bs.AddByte((byte)SkillType);
            bs.AddFloat(CooldownTime);
            bs.AddBoolean(IsPassive);
            bs.AddBoolean(IsAvailable);
            bs.AddFloat(RemainingCooldown);
            bs.AddInt32(LevelRequirement);
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            // A short or corrupt stream throws to the caller.
            SkillId = bs.GetInt32();
            Name = bs.GetString();
            Description = bs.GetString();
            // A byte outside 0 to 3 still casts without error and yields an unnamed enum value.
            SkillType = (SkillTypes)bs.GetByte();
            CooldownTime = bs.GetFloat();
            IsPassive = bs.GetBoolean();
            IsAvailable = bs.GetBoolean();
            RemainingCooldown = bs.GetFloat();
            LevelRequirement = bs.GetInt32();
        }

    }
}
