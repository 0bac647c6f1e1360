using System;
using System.Collections.Generic;
using System.Linq;

namespace LegendaryLibrary.Models.General.MapData {
  /// <summary>
  /// A wave of enemy.
  /// </summary>
  public class Wave : IStreamable {

    public Wave () { }

    /// <summary>
    /// Unique ID of the wave.
    /// </summary>
    public int WaveId { get; set; }
    /// <summary>
    /// A list of group of enemies.
    /// </summary>
    public List<WaveEnemy> Enemies { get; set; }
    /// <summary>
    /// The time to reach the end of the road.
    /// </summary>
    public float WaveLength { get; set; }

    /// <summary>
    /// WaveLength comes after the enemy list, so readers must consume every enemy before reading
    /// the float.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddInt32(WaveId);
      bs.AddInt32(Enemies.Count);
      foreach (WaveEnemy enemy in Enemies) {
        bs.AddBytes(enemy.Serialize());
      }
      bs.AddFloat(WaveLength);
      return bs.ToArray();
    }

    /// <summary>
    /// A read failure throws to the caller.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      WaveId = bs.GetInt32();
      int enemyCount = bs.GetInt32();
      Enemies = new List<WaveEnemy>();
      for (int i = 0; i < enemyCount; i++) {
        WaveEnemy e = new WaveEnemy();
        e.Deserialize(bs);
        Enemies.Add(e);
      }
      WaveLength = bs.GetFloat();
    }
  }
}
