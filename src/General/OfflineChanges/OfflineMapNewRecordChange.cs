using System.Linq;
using LegendaryLibrary.Models.General.MapData;

namespace LegendaryLibrary.Models.General.OfflineChanges {
  public class OfflineMapNewRecordChange : OfflineChange {
    public OfflineMapNewRecordChange() : base() {
      ChangeType = OfflineChangeTypes.MapNewRecord;
    }

    /// <summary>
    /// Sets its own tag, as this constructor skips the parameterless one.
    /// </summary>
    public OfflineMapNewRecordChange (ByteStream bs) {
      ChangeType = OfflineChangeTypes.MapNewRecord;
      Deserialize(bs);
    }

    /// <summary>
    /// The ID of the map.
    /// </summary>
    public int MapId { get; set; }
    /// <summary>
    /// The mode of the map. Can be normal, hard, challenge.
    /// </summary>
    public MapModes MapMode { get; set; }
    /// <summary>
    /// The new score of player.
    /// </summary>
    public int Score { get; set; }

    /// <summary>
    /// Nine bytes of payload: Int32 map ID, one mode byte, Int32 score.
    /// </summary>
    public override byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddInt32(MapId);
      bs.AddByte((byte)MapMode);
      bs.AddInt32(Score);
      return bs.ToArray();
    }
    public override void Deserialize(ByteStream bs) {
      MapId = bs.GetInt32();
      MapMode = (MapModes)bs.GetByte();
      Score = bs.GetInt32();
    }
  }
}
