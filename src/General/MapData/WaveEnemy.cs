using System.Linq;

namespace LegendaryLibrary.Models.General.MapData {
  /// <summary>
  /// An enemy within a wave.
  /// </summary>
  public class WaveEnemy {

    /// <summary>
    /// Not IStreamable. It is serialized only through Wave and always takes exactly 12 bytes.
    /// </summary>
    public WaveEnemy () { }

    /// <summary>
    /// The template ID of enemy.
    /// </summary>
    public int EnemyId { get; set; }
    /// <summary>
    /// How many enemies should be created in this time.
    /// </summary>
    public int Amount { get; set; }
    /// <summary>
    /// How long should the game wait before create this enemy.
    /// </summary>
    public int CreateAfter { get; set; }

    public byte[] Serialize () {
      ByteStream bs = new ByteStream();
      bs.AddInt32(EnemyId);
      bs.AddInt32(Amount);
      bs.AddInt32(CreateAfter);
      return bs.ToArray();
    }

    /// <summary>
    /// A failure mid-read throws to the caller.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      EnemyId = bs.GetInt32();
      Amount = bs.GetInt32();
      CreateAfter = bs.GetInt32();
    }
  }
}
