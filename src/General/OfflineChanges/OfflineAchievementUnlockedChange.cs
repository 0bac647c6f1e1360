using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.OfflineChanges {
  public class OfflineAchievementUnlockedChange : OfflineChange {
    public OfflineAchievementUnlockedChange() : base() {
      ChangeType = OfflineChangeTypes.AchievementUnlocked;
    }

    /// <summary>
    /// ChangeType is set explicitly because this constructor does not chain to the parameterless
    /// one.
    /// </summary>
    public OfflineAchievementUnlockedChange (ByteStream bs) {
      ChangeType = OfflineChangeTypes.AchievementUnlocked;
      Deserialize(bs);
    }

    /// <summary>
    /// The unique ID of the updated achievement.
    /// </summary>
    public string AchievementId { get; set; }
    /// <summary>
    /// The new progress of achievement. Can be anywhere from 0 to Achievement.ProgressCapacity.
    /// </summary>
    public int AchievementProgress { get; set; }
    /// <summary>
    /// The number of achievement points gained.
    /// </summary>
    public int AchievementPoint { get; set; }

    /// <summary>
    /// Layout is the ID string, the progress Int32, then the points Int32. The type tag is written
    /// by OfflineChange.SerializeList, not here.
    /// </summary>
    public override byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddString(AchievementId);
      bs.AddInt32(AchievementProgress);
      bs.AddInt32(AchievementPoint);
      return bs.ToArray();
    }

    /// <summary>
    /// Read failures throw to the caller.
    /// </summary>
    public override void Deserialize(ByteStream bs) {
      AchievementId = bs.GetString();
      AchievementProgress = bs.GetInt32();
      AchievementPoint = bs.GetInt32();
    }
  }
}
