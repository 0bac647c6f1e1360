/*
 * Keeps an int per upgrade gem type, plus one current gem type, a completion time and a NotifID,
 * and turns them into bytes and back. The inventory goes first, as an Int32 count followed by
 * pairs of a one-byte gem type and an Int32 amount. The remaining fields follow in declared order,
 * and Deserialize reads them back in that same sequence.
 */
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.ItemData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.Documents.User
{
  public class UpgradeGemSlots : IStreamable
  {
    #region Constructors
    /// <summary>
    /// Starts with an empty inventory, UpgradeGemTypes.Empty as the current type and the current
    /// UTC time.
    /// </summary>
    public UpgradeGemSlots()
    {
      UpgradeGemInventory = new Dictionary<UpgradeGemTypes, int>();
      this.UpgradeGemType = UpgradeGemTypes.Empty;
      this.CompleteAt = DateTime.UtcNow;
      this.NotifID = String.Empty;
    }

    public UpgradeGemSlots(ByteStream bs)
    {
      this.Deserialize(bs);
    }
    #endregion Constructors

    public Dictionary<UpgradeGemTypes, int> UpgradeGemInventory { get; set; }

    public UpgradeGemTypes UpgradeGemType { get; set; }

    public DateTime CompleteAt { get; set; }

    public String NotifID { get; set; }

    public byte[] Serialize()
    {
      var bs = new ByteStream();

      if (this.UpgradeGemInventory == null)
      {
        this.UpgradeGemInventory = new Dictionary<UpgradeGemTypes, int>();
      }

      // For example, two entries write 4 + 2 × 5 = 14 bytes before the gem type byte.
      bs.AddInt32(UpgradeGemInventory.Count);
      foreach (var kvp in UpgradeGemInventory)
      {
        bs.AddByte((byte)kvp.Key);
        bs.AddInt32(kvp.Value);
      }
      bs.AddByte((byte)this.UpgradeGemType);
      bs.AddDateTime(this.CompleteAt);
      // A null NotifID goes out as an empty string and reads back as "".
      bs.AddString(this.NotifID ?? "");
      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs)
    {
      UpgradeGemInventory = new Dictionary<UpgradeGemTypes, int>();
      int invCount = bs.GetInt32();
      for (int i = 0; i < invCount; i++)
      {
        // A repeated gem type in the data throws from Add.
        UpgradeGemInventory.Add((UpgradeGemTypes)bs.GetByte(), bs.GetInt32());
      }
      // Read after the whole inventory, since the inventory comes first in the layout.
      this.UpgradeGemType = (UpgradeGemTypes)bs.GetByte();
      this.CompleteAt = bs.GetDateTime();
      this.NotifID = bs.GetString();
    }

  }
}
