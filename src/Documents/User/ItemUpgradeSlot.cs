/*
 * Describes one item upgrade (the item, the upgrade type and when it completes) and writes it as
 * the item's bytes, one type byte, an 8-byte time and a string, in that order. Deserialize reads
 * these back in the same order.
 */
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.ItemData;
using System;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.Documents.User
{
  public class ItemUpgradeSlot : IStreamable
  {
    #region Constructors
    /// <summary>
    /// Defaults to an item with id 0 at level 1 that completes now, with an empty NotifID so
    /// Serialize has a non-null string to write.
    /// </summary>
    public ItemUpgradeSlot()
    {
      this.UserItem = new UserItem()
      {
        ItemId = 0,
        Level = 1
      };
      this.CompleteAt = DateTime.UtcNow;
      NotifID = String.Empty;
    }

    public ItemUpgradeSlot(ByteStream bs)
    {
      this.Deserialize(bs);
    }
    #endregion Constructors

    public UserItem UserItem { get; set; }

    public ItemUpgradeTypes ItemUpgradeType { get; set; }

    public DateTime CompleteAt { get; set; }

    public String NotifID { get; set; }

    public byte[] Serialize()
    {
      var bs = new ByteStream();

      // UserItem and NotifID are written without null checks, so both must be set before
      // Serialize.
      bs.AddBytes(this.UserItem.Serialize());
      bs.AddByte((byte)this.ItemUpgradeType);
      bs.AddDateTime(this.CompleteAt);
      bs.AddString(this.NotifID);
      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs)
    {
      this.UserItem = new UserItem(bs);
      this.ItemUpgradeType = (ItemUpgradeTypes)bs.GetByte();
      this.CompleteAt = bs.GetDateTime();
      this.NotifID = bs.GetString();
    }

  }
}
