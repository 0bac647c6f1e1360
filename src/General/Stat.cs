/*
 * Combat stat block of thirteen floats. Serialize always writes all thirteen, while Deserialize
 * reads the first eight and then uses the stream's FileVersion to decide whether the five extended
 * values follow. The parameterless constructor builds a blank block, and the stream constructor
 * reads one.
 */
using System.Linq;

namespace LegendaryLibrary.Models.General
{
    public class Stat : IStreamable
    {
        public Stat() { }

        public Stat(ByteStream bs)
        {
            Deserialize(bs);
        }

        public float HitPoints { get; set; }
        public float MinDamage { get; set; }
        public float MaxDamage { get; set; }
        public float AttackSpeed { get; set; }
        public float AttackRange { get; set; }
        public float Armor { get; set; }
        public float Aggro { get; set; }
        public float MovementSpeed { get; set; }

        public float CriticalChance { get; set; }
        public float CriticalMultipler { get; set; }
        public float Dodge { get; set; }
        public float MeleeResist { get; set; }
        public float RangedResist { get; set; }

        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddFloat(HitPoints);
            bs.AddFloat(MinDamage);
            bs.AddFloat(MaxDamage);
            bs.AddFloat(AttackSpeed);
            bs.AddFloat(AttackRange);
            bs.AddFloat(Armor);
            bs.AddFloat(Aggro);
            bs.AddFloat(MovementSpeed);

            bs.AddFloat(CriticalChance);
            bs.AddFloat(CriticalMultipler);
            bs.AddFloat(Dodge);
            bs.AddFloat(MeleeResist);
            bs.AddFloat(RangedResist);

            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            HitPoints = bs.GetFloat();
            MinDamage = bs.GetFloat();
            MaxDamage = bs.GetFloat();
            AttackSpeed = bs.GetFloat();
            AttackRange = bs.GetFloat();
            Armor = bs.GetFloat();
            Aggro = bs.GetFloat();
            MovementSpeed = bs.GetFloat();

            // The layout is chosen by bs.FileVersion, which this method reads but does not set;
            // any version other than 0 or 1 reads only the eight base floats and assigns nothing
            // else.
            switch (bs.FileVersion)
            {
                // Under version 0 nothing more is read; the two critical values are zeroed, while
                // Dodge and both resists keep what they held.
                case 0:
                    CriticalChance = 0f;
                    CriticalMultipler = 0f;
                    break;
                // Version 1 data carries all five extended floats in Serialize's order.
                case 1:
                    CriticalChance = bs.GetFloat();
                    CriticalMultipler = bs.GetFloat();
                    Dodge = bs.GetFloat();
                    MeleeResist = bs.GetFloat();
                    RangedResist = bs.GetFloat();
                    break;
            }
        }
    }
}
