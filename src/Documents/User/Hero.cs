/*
 * Holds a hero's level, gear, stats, skill points and inventory, turns them into bytes and back,
 * and has helpers for keyed collections of heroes. Serialize and Deserialize walk the same field
 * order. Each dictionary is written as an Int32 count followed by its entries, so a new field must
 * go in at the same place on both sides. Character and FinalCharacterStats are not part of the
 * byte layout, so a hero rebuilt from bytes has both null. The first six fields match
 * HeroSummary's layout, so a HeroSummary can read the opening part of a serialized hero.
 */
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.ItemData;
using System;
using System.Collections.Generic;

namespace LegendaryLibrary.Models.Documents.User
{
  public class Hero : IStreamable
  {
    #region Constructors

    public Hero(ByteStream bs)
    {
      this.Deserialize(bs);
    }

    /// <summary>
    /// Starts a new hero at level 1 from the given character. Its stats come from that character's
    /// base stats, and the spent-skill map is seeded with the character's own id mapped to 1.
    /// </summary>
    public Hero(Character character, string name)
    {
      this.CharacterId = character.CharacterId;
      this.CustomName = name;
      this.Level = 1;
      this.Experience = 0;
      this.IsOnParty = false;
      this.Gear = new Dictionary<ItemTypes, UserItem>();
      this.CharacterStats = character.BaseCharacterStats;
      this.FinalCharacterStats = null;
      this.SpentSkillPoints = new Dictionary<int, int>();
      this.SpentSkillPoints.Add(character.CharacterId, 1);
      this.UnspentSkillPoints = 0;
      this.Inventory = new Dictionary<int, UserItem>();
      this.SkillResetCount = 0;
    }

    #endregion Constructors
    /// <summary>
    /// Not written by Serialize, so it stays null on a hero built from bytes.
    /// </summary>
    public Character Character { get; set; }

    public int CharacterId { get; set; }

    public string CustomName { get; set; }

    public int Level { get; set; }

    public int Experience { get; set; }

    public bool IsOnParty { get; set; }

    public Dictionary<ItemTypes, UserItem> Gear { get; set; }

    public Stat CharacterStats { get; set; }

    public Stat FinalCharacterStats { get; set; }

    //Dictionary Key is CharacterId and value is # of points spent
    public Dictionary<int, int> SpentSkillPoints { get; set; }

    public int UnspentSkillPoints { get; set; }

    public Dictionary<int, UserItem> Inventory { get; set; }

    public int SkillResetCount { get; set; }

    public byte[] Serialize()
    {
      var bs = new ByteStream();

      bs.AddInt32(CharacterId);
      bs.AddString(CustomName);
      bs.AddInt32(Level);
      bs.AddInt32(Experience);
      bs.AddBoolean(IsOnParty);
      // Null gear or inventory is replaced on the object itself. SpentSkillPoints and
      // CharacterStats get no such guard, so they must be set before Serialize.
      if (Gear == null) { Gear = new Dictionary<ItemTypes, UserItem>(); }
      bs.AddInt32(Gear.Count);
      foreach(var item in Gear)
      {
        // The slot key takes one byte ahead of that item's own bytes.
        bs.AddByte((byte)item.Key);
        bs.AddBytes(item.Value.Serialize());
      }
      bs.AddBytes(CharacterStats.Serialize());
      bs.AddInt32(SpentSkillPoints.Count);
      foreach(var item in SpentSkillPoints)
      {
        bs.AddInt32(item.Key);
        bs.AddInt32(item.Value);
      }
      bs.AddInt32(UnspentSkillPoints);
      if (Inventory == null) { Inventory = new Dictionary<int, UserItem>(); }
      bs.AddInt32(Inventory.Count);
      foreach(var item in Inventory)
      {
        bs.AddInt32(item.Key);
        bs.AddBytes(item.Value.Serialize());
      }
      bs.AddInt32(SkillResetCount);

      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs)
    {
      // Any read failure throws to the caller.
      Gear = new Dictionary<ItemTypes, UserItem>();
      SpentSkillPoints = new Dictionary<int, int>();
      Inventory = new Dictionary<int, UserItem>();

      CharacterId = bs.GetInt32();
      CustomName = bs.GetString();
      Level = bs.GetInt32();
      Experience = bs.GetInt32();
      IsOnParty = bs.GetBoolean();
      int GearCount = bs.GetInt32();
      for (int i = 0; i < GearCount; i++)
      {
        Gear.Add((ItemTypes)bs.GetByte(), new UserItem(bs));
      }
      CharacterStats = new Stat(bs);
      int SkillPointsCount = bs.GetInt32();
      for (int i = 0; i < SkillPointsCount; i++)
      {
        // C# evaluates arguments left to right, so the key Int32 is read before the value, which
        // matches the write order.
        SpentSkillPoints.Add(bs.GetInt32(), bs.GetInt32());
      }
      UnspentSkillPoints = bs.GetInt32();
      int InventoryCount = bs.GetInt32();
      for (int i = 0; i < InventoryCount; i++)
      {
        // Duplicate keys throw from Add.
        Inventory.Add(bs.GetInt32(), new UserItem(bs));
      }
      SkillResetCount = bs.GetInt32();
    }

    /// <summary>
    /// Writes a count, then each hero id followed by that hero's full bytes; DeserializeDictionary
    /// reads this layout back.
    /// </summary>
    public static byte[] SerializeDictionary(Dictionary<int, Hero> dictionary)
    {
      var bs = new ByteStream();
      bs.AddInt32(dictionary.Count);
      foreach(var item in dictionary)
      {
        bs.AddInt32(item.Key);
        bs.AddBytes(item.Value.Serialize());
      }
      return bs.ToArray();
    }

    public static Dictionary<int, Hero> DeserializeDictionary(ByteStream bs)
    {
      Dictionary<int, Hero> retVal = new Dictionary<int, Hero>();
      int count = bs.GetInt32();
      for(int i=0;i<count;i++)
      {
        int key = bs.GetInt32();
        // A repeated hero id in the data makes Add throw.
        retVal.Add(key, new Hero(bs));
      }
      return retVal;
    }

    /// <summary>
    /// Reads a count, then for each entry a string name followed by a hero dictionary in
    /// SerializeDictionary's layout; a repeated name throws from Add.
    /// </summary>
    public static Dictionary<string, Dictionary<int, Hero>> DeserializeDictionaryCollection(ByteStream bs)
    {
      Dictionary<string, Dictionary<int, Hero>> dictCollection = new Dictionary<string, Dictionary<int, Hero>>();
      int count = bs.GetInt32();
      for (int i = 0; i < count; i++)
      {
        dictCollection.Add(bs.GetString(), DeserializeDictionary(bs));
      }
      return dictCollection;
    }

  }
}
