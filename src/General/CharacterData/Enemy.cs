/*
 * Reuses Character's properties for an AI opponent but gives it a shorter wire layout: id, name,
 * type byte, race byte, class byte, stats, a count-prefixed skill map and a closing float threat
 * value, with no gear, price or upgrades. Serialize, Deserialize and DeserializeDictionary hide
 * Character's versions rather than override them. Which layout runs therefore depends on the
 * static type of the reference, and enemy bytes must go back through Enemy's readers.
 */
using LegendaryLibrary.Models.General.SkillData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.CharacterData
{
    public class Enemy : Character
    {
        /// <summary>
        /// Character's empty constructor runs first. Enemy's Deserialize is then chosen because
        /// this is typed Enemy here, and BaseGear, Price and Upgrades are never read, so they stay
        /// null.
        /// </summary>
        public Enemy(ByteStream bs)
        {
            this.Deserialize(bs);
        }
        public AIRaces Race { get; set; }
        public AIClasses Class { get; set; }
        public Single ThreatValue { get; set; }

        public enum AIRaces : byte
        {
            Bandit = 1,
            Undead = 2,
            Golem = 3,
            Yeti = 4,
            Werewolf = 5
        }

        public enum AIClasses : byte
        {
            Warrior = 1,
            Shooter = 2,
            Mage = 3,
            Elite = 4,
            Boss = 5
        }

        /// <summary>
        /// Called through a Character reference, Character's Serialize runs instead. That version
        /// needs BaseGear, Price and Upgrades, which a stream-built Enemy leaves null, so it
        /// throws.
        /// </summary>
        public new Byte[] Serialize()
        {
            ByteStream bs = new ByteStream();

            bs.AddInt32(this.CharacterId);
            bs.AddString(this.Name);
            bs.AddByte((Byte)this.CharacterType);
            bs.AddByte((Byte)this.Race);
            bs.AddByte((Byte)this.Class);
            bs.AddBytes(this.BaseCharacterStats.Serialize());

            bs.AddInt32(this.CharacterSkills.Count);
            foreach (KeyValuePair<Int32, Skill> pair in this.CharacterSkills)
            {
                bs.AddInt32(pair.Key);
                bs.AddBytes(pair.Value.Serialize());
            }

            bs.AddFloat(this.ThreatValue);

            return bs.ToArray();
        }

        /// <summary>
        /// This has no try/catch, so a short or corrupt stream throws to the caller.
        /// </summary>
        public new void Deserialize(ByteStream bs)
        {
            this.CharacterId = bs.GetInt32();
            this.Name = bs.GetString();
            this.CharacterType = (CharacterTypes)bs.GetByte();
            this.Race = (AIRaces)bs.GetByte();
            this.Class = (AIClasses)bs.GetByte();
            this.BaseCharacterStats = new Stat(bs);

            this.CharacterSkills = new Dictionary<Int32, Skill>();
            Int32 skillCount = bs.GetInt32();
            for (Int32 i = 0; i < skillCount; i++)
            {
                this.CharacterSkills.Add(bs.GetInt32(), new Skill(bs));
            }

            this.ThreatValue = bs.GetFloat();
        }

        /// <summary>
        /// This overload takes a Dictionary of Enemy, so pair.Value.Serialize resolves to Enemy's
        /// layout. The outer format (a count, then key and bytes per entry) matches Character's.
        /// </summary>
        public static Byte[] SerializeDictionary(Dictionary<Int32, Enemy> dictionary)
        {
            ByteStream bs = new ByteStream();
            bs.AddInt32(dictionary.Count);
            foreach (KeyValuePair<Int32, Enemy> pair in dictionary)
            {
                bs.AddInt32(pair.Key);
                bs.AddBytes(pair.Value.Serialize());
            }

            return bs.ToArray();
        }

        public new static Dictionary<Int32, Enemy> DeserializeDictionary(ByteStream bs)
        {
            Dictionary<Int32, Enemy> dictionary = new Dictionary<Int32, Enemy>();

            Int32 count = bs.GetInt32();
            for (Int32 i = 0; i < count; i++)
            {
                dictionary.Add(bs.GetInt32(), new Enemy(bs));
            }

            return dictionary;
        }
    }
}
