using System.Collections.Generic;
using System.Linq;
using System.Text;
using LegendaryLibrary.Models.General.CharacterData;

namespace LegendaryLibrary.Models.General.ItemData {
  /// <summary>
  /// Template of items, basically an object always possessed by the game.
  /// </summary>
  public class Item : IStreamable {

    public Item (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// Unique ID of the item.
    /// </summary>
    public int ItemId { get; set; }
    /// <summary>
    /// Name of the item, not null and always clear and concise.
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// Description of the item, not null and possibly long.
    /// </summary>
    public string Description { get; set; }
    public CharacterTypes CharacterType { get; set; }
    /// <summary>
    /// Chance that a specific item can be dropped, range from 0 to 1.
    /// </summary>
    public float DropRate { get; set; }
    /// <summary>
    /// The type of this item.
    /// </summary>
    public ItemTypes ItemType { get; set; }
    /// <summary>
    /// Unique ID of armor set, if any.
    /// </summary>
    public int ArmorSetId { get; set; }
    /// <summary>
    /// Level of the item, called as power level or item score.
    /// 0 mean unavailable.
    /// </summary>
    public int Level { get; set; }
    /// <summary>
    /// Price if bought with gold or credit, 0 gold or 0 credit mean unavailable.
    /// </summary>
    public Price Price { get; set; }
    /// <summary>
    /// Additional stats given to after the item is during gameplay.
    /// </summary>
    public Stat ItemStats { get; set; }
    /// <summary>
    /// Data class help identifying between class of item, keep simple.
    /// </summary>
    public ItemClasses ItemClass { get; set; }

    /// <summary>
    /// Layout: Int32 id, two strings, one byte for the character type, a float drop rate, one byte
    /// for the item type, two Int32 values, the Price block, the Stat block, and one byte for the
    /// class.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();

      bs.AddInt32(ItemId);
      bs.AddString(Name);
      bs.AddString(Description);
      // Enum values are cast to a single byte, so any enum value above 255 would be truncated on
      // the wire.
      bs.AddByte((byte)CharacterType);
      bs.AddFloat(DropRate);
      bs.AddByte((byte)ItemType);
      bs.AddInt32(ArmorSetId);
      bs.AddInt32(Level);
      bs.AddBytes(Price.Serialize());
      bs.AddBytes(ItemStats.Serialize());
      bs.AddByte((byte)ItemClass);

      return bs.ToArray();
    }

    /// <summary>
    /// Any read failure throws to the caller.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      ItemId = bs.GetInt32();
      Name = bs.GetString();
      Description = bs.GetString();
      CharacterType = (CharacterTypes)bs.GetByte();
      DropRate = bs.GetFloat();
      ItemType = (ItemTypes)bs.GetByte();
      ArmorSetId = bs.GetInt32();
      Level = bs.GetInt32();
      Price = new Price(bs);
      ItemStats = new Stat(bs);
      ItemClass = (ItemClasses)bs.GetByte();
    }

    /// <summary>
    /// Wire form is a count, then for each entry an Int32 key followed by a full Item. The key is
    /// stored apart from ItemId, and a repeated key makes Dictionary.Add throw.
    /// </summary>
    public static Dictionary<int, Item> DeserializeDictionary (ByteStream bs) {
      var dict = new Dictionary<int, Item>();
      int count = bs.GetInt32();
      for (int i = 0; i < count; i++) {
        dict.Add(bs.GetInt32(), new Item(bs));
      }
      return dict;
    }
  }
}
