/*
 * Describes a playable character and turns it into a flat byte sequence and back. Serialize writes
 * the id, name, type byte and base stats, then a count-prefixed gear map keyed by item type, a
 * count-prefixed skill map, the price and a count-prefixed upgrade map. Deserialize reads that
 * sequence in the same order, rebuilding nested Stat, UserItem, Skill, Price and CharacterUpgrade
 * objects from the same stream. The static pair handles a whole Int32-keyed map of characters, and
 * Enemy reuses these properties with its own shorter layout.
 */
using LegendaryLibrary.Models.Documents.User;
using LegendaryLibrary.Models.General.ItemData;
using LegendaryLibrary.Models.General.SkillData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.CharacterData
{
    public class Character : IStreamable
    {
        /// <summary>
        /// Leaves every property at its default, so the maps, stats and price are null. Serialize
        /// uses them without null checks and throws until all of them are assigned.
        /// </summary>
        public Character()
        {

        }

        public Character(ByteStream bs)
        {
            this.Deserialize(bs);
        }

        public Int32 CharacterId { get; set; }
        public String Name { get; set; }
        public CharacterTypes CharacterType { get; set; }
        public Stat BaseCharacterStats { get; set; }
        public Dictionary<ItemTypes, UserItem> BaseGear { get; set; }
        public Dictionary<Int32, Skill> CharacterSkills { get; set; }
        public Price Price { get; set; }
        public Dictionary<Int32, CharacterUpgrade> Upgrades { get; set; }

        #region " IStreamable "

        public Byte[] Serialize()
        {
            ByteStream bs = new ByteStream();

            bs.AddInt32(this.CharacterId);
            bs.AddString(this.Name);
            bs.AddByte((Byte)this.CharacterType);
            // Nested values are appended with their own Serialize, and Deserialize rebuilds them
            // with stream constructors at the same point. Moving a write here without moving the
            // matching read misplaces everything after it.
            bs.AddBytes(this.BaseCharacterStats.Serialize());

            bs.AddInt32(this.BaseGear.Count);
            foreach (KeyValuePair<ItemTypes, UserItem> pair in this.BaseGear)
            {
                bs.AddByte((Byte)pair.Key);
                bs.AddBytes(pair.Value.Serialize());
            }

            bs.AddInt32(this.CharacterSkills.Count);
            foreach (KeyValuePair<Int32, Skill> pair in this.CharacterSkills)
            {
                bs.AddInt32(pair.Key);
                bs.AddBytes(pair.Value.Serialize());
            }

            bs.AddBytes(this.Price.Serialize());

            bs.AddInt32(this.Upgrades.Count);
            foreach (KeyValuePair<Int32, CharacterUpgrade> pair in this.Upgrades)
            {
                bs.AddInt32(pair.Key);
                bs.AddBytes(pair.Value.Serialize());
            }
            return bs.ToArray();
        }

        /// <summary>
        /// Any read failure, such as a truncated stream, throws to the caller.
        /// </summary>
        public void Deserialize(ByteStream bs)
        {
            // The collections are created before reading.
            this.BaseGear = new Dictionary<ItemTypes, UserItem>();
            this.CharacterSkills = new Dictionary<Int32, Skill>();
            this.Upgrades = new Dictionary<Int32, CharacterUpgrade>();
            this.CharacterId = bs.GetInt32();
            this.Name = bs.GetString();
            this.CharacterType = (CharacterTypes)bs.GetByte();
            this.BaseCharacterStats = new Stat(bs);

            Int32 gearCount = bs.GetInt32();
            for (Int32 i = 0; i < gearCount; i++)
            {
                // A duplicate gear type in the stream throws from Add.
                this.BaseGear.Add((ItemTypes)bs.GetByte(), new UserItem(bs));
            }

            Int32 skillCount = bs.GetInt32();
            for (Int32 i = 0; i < skillCount; i++)
            {
                // Duplicate skill or upgrade keys also throw from Add. In each Add the key is read
                // before the value's constructor runs, because C# evaluates arguments left to
                // right, which matches the write order.
                this.CharacterSkills.Add(bs.GetInt32(), new Skill(bs));
            }

            this.Price = new Price(bs);

            Int32 upgradeCount = bs.GetInt32();
            for (Int32 i = 0; i < upgradeCount; i++)
            {
                this.Upgrades.Add(bs.GetInt32(), new CharacterUpgrade(bs));
            }
        }

        #endregion " IStreamable "

        #region " Static Methods "

        /// <summary>
        /// Writes the entry count, then each map key followed by that character's bytes. For {5: A,
        /// 9: B} the sequence is 2, 5, A's bytes, 9, B's bytes.
        /// </summary>
        public static Byte[] SerializeDictionary(Dictionary<Int32, Character> dictionary)
        {
            ByteStream bs = new ByteStream(20480);
            bs.AddInt32(dictionary.Count);
            foreach (KeyValuePair<Int32, Character> pair in dictionary)
            {
                bs.AddInt32(pair.Key);
                bs.AddBytes(pair.Value.Serialize());
            }

            return bs.ToArray();
        }

        public static Dictionary<Int32, Character> DeserializeDictionary(ByteStream bs)
        {
            Dictionary<Int32, Character> dictionary = new Dictionary<Int32, Character>();

            Int32 count = bs.GetInt32();
            for (Int32 i = 0; i < count; i++)
            {
                // The key comes from the stream, not from the character's CharacterId, so the two
                // can differ. A repeated key throws from Add.
                dictionary.Add(bs.GetInt32(), new Character(bs));
            }

            return dictionary;
        }

        #endregion " Static Methods "
    }
}
