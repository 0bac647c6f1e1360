/*
 * Holds one character upgrade step (its level, name, gear keyed by item type and price) and moves
 * it through a byte stream in a fixed order: level, name, gear count, then a type byte plus item
 * bytes per gear entry, then the price. Character keeps these records in its upgrade map and reads
 * them back through this stream constructor, which is the only one.
 */
using LegendaryLibrary.Models.Documents.User;
using LegendaryLibrary.Models.General.ItemData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.CharacterData
{
    public class CharacterUpgrade : IStreamable
    {
        public CharacterUpgrade(ByteStream bs)
        {
            this.Deserialize(bs);
        }

        public Int32 Level { get; set; }
        public String Name { get; set; }
        public Dictionary<ItemTypes, UserItem> Gear { get; set; }
        public Price Price { get; set; }

        #region " IStreamable "

        public Byte[] Serialize()
        {
            ByteStream bs = new ByteStream();

            bs.AddInt32(this.Level);
            bs.AddString(this.Name);

            bs.AddInt32(this.Gear.Count);
            foreach (KeyValuePair<ItemTypes, UserItem> pair in this.Gear)
            {
                bs.AddByte((Byte)pair.Key);
                bs.AddBytes(pair.Value.Serialize());
            }

            bs.AddBytes(this.Price.Serialize());

            return bs.ToArray();
        }

        /// <summary>
        /// Read failures throw to the caller, as in Character.
        /// </summary>
        public void Deserialize(ByteStream bs)
        {
            this.Level = bs.GetInt32();
            this.Name = bs.GetString();
            Int32 gearCount = bs.GetInt32();
            this.Gear = new Dictionary<ItemTypes, UserItem>();
            for (Int32 i = 0; i < gearCount; i++)
            {
                // A repeated gear type throws from Add, and the entries read before it stay in
                // Gear.
                this.Gear.Add((ItemTypes)bs.GetByte(), new UserItem(bs));
            }
            this.Price = new Price(bs);
        }

        #endregion " IStreamable "
    }
}
