/*
 * Holds a smaller view of a hero (id, name, level, experience, party flag and gear) and turns it
 * into bytes and back. Its field order matches the start of Hero's layout, so it can read the
 * opening part of a serialized Hero and leave the rest of the stream unread.
 */
using LegendaryLibrary.Models.General;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.ItemData;
using System;
using System.Collections.Generic;

namespace LegendaryLibrary.Models.Documents.User
{
  public class HeroSummary : IStreamable
  {
    #region Constructors

    /// <summary>
    /// Only a stream constructor exists, so instances here come from bytes.
    /// </summary>
    public HeroSummary(ByteStream bs)
    {
      this.Deserialize(bs);
    }

    #endregion Constructors

    public int CharacterId { get; set; }

    public string CustomName { get; set; }

    public int Level { get; set; }

    public int Experience { get; set; }

    public bool IsOnParty { get; set; }

    public Dictionary<ItemTypes, UserItem> Gear { get; set; }

    public byte[] Serialize()
    {
      var bs = new ByteStream();

      bs.AddInt32(this.CharacterId);
      bs.AddString(this.CustomName);
      bs.AddInt32(this.Level);
      bs.AddInt32(this.Experience);
      bs.AddBoolean(this.IsOnParty);
      if (Gear == null) { Gear = new Dictionary<ItemTypes, UserItem>(); }
      bs.AddInt32(Gear.Count);
      foreach (var item in Gear)
      {
        bs.AddByte((byte)item.Key);
        bs.AddBytes(item.Value.Serialize());
      }

      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs)
    {
      Gear = new Dictionary<ItemTypes, UserItem>();
      CharacterId = bs.GetInt32();
      CustomName = bs.GetString();
      Level = bs.GetInt32();
      Experience = bs.GetInt32();
      IsOnParty = bs.GetBoolean();
      // A zero or negative count leaves Gear empty, and a gear slot that appears twice in the data
      // makes Add throw.
      int GearCount = bs.GetInt32();
      for (int i = 0; i < GearCount; i++)
      {
        Gear.Add((ItemTypes)bs.GetByte(), new UserItem(bs));
      }
    }
  }
}
