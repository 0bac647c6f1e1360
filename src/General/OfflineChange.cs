/*
 * Abstract base for changes recorded offline, plus static helpers that write and read a list of
 * them. The list format is a count, then, for each change, a type byte followed by that change's
 * own bytes. SerializeList and DeserializeList must handle the same types in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LegendaryLibrary.Models.General.OfflineChanges;

namespace LegendaryLibrary.Models.General {
  public abstract class OfflineChange : IStreamable {
    protected OfflineChange () {
    }

    /// <summary>
    /// The type of this change.
    /// </summary>
    public OfflineChangeTypes ChangeType { get; set; }

    public abstract byte[] Serialize ();

    public abstract void Deserialize (ByteStream bs);

    public static byte[] SerializeList (List<OfflineChange> list) {
      var bs = new ByteStream();
      bs.AddInt32(list.Count);
      foreach (OfflineChange change in list) {
        bs.AddByte((byte)change.ChangeType);
        // The type byte goes before the payload so that DeserializeList can choose the subclass. A
        // change whose type has no case here writes only that byte.
        switch (change.ChangeType) {
          case OfflineChangeTypes.AchievementUnlocked:
            bs.AddBytes(((OfflineAchievementUnlockedChange)change).Serialize());
            break;
          case OfflineChangeTypes.MapNewRecord:
            bs.AddBytes(((OfflineMapNewRecordChange)change).Serialize());
            break;
        }
      }
      return bs.ToArray();
    }

    public static List<OfflineChange> DeserializeList (ByteStream bs) {
      var list = new List<OfflineChange>();
      int count = bs.GetInt32();
      for (int i = 0; i < count; i++) {
        // Each subclass constructor sets its own ChangeType, so the type read here is not stored.
        // For a type with no case, nothing is added to the list and no payload bytes are read.
        var type = (OfflineChangeTypes)bs.GetByte();
        switch (type) {
          case OfflineChangeTypes.AchievementUnlocked:
            list.Add(new OfflineAchievementUnlockedChange(bs));
            break;
          case OfflineChangeTypes.MapNewRecord:
            list.Add(new OfflineMapNewRecordChange(bs));
            break;
        }
      }
      return list;
    }
  }
}
