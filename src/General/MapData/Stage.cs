using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LegendaryLibrary.Models.General.ItemData;

namespace LegendaryLibrary.Models.General.MapData {
  /// <summary>
  /// The template of maps. It's basically a level of the game.
  /// </summary>
  public class Stage : IStreamable {

    public Stage (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// The unique ID of the map.
    /// </summary>
    public int MapId { get; set; }
    /// <summary>
    /// The name of the map, somehow concise and clear.
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// The description of the map.
    /// </summary>
    public string Description { get; set; }
    /// <summary>
    /// The type of map.
    /// </summary>
    public MapTypes MapType { get; set; }
    /// <summary>
    /// A list of enemy waves.
    /// </summary>
    public List<Wave> Waves { get; set; }
    /// <summary>
    /// A list of item types that the map could drop at the end.
    /// </summary>
    public List<ItemTypes> DroppableItemTypes { get; set; }
    /// <summary>
    /// A dictionary of droppable items map can contain combining mode.
    /// </summary>
    public Dictionary<MapModes, int> DropList { get; set; }
    /// <summary>
    /// The base amount of experience points that could be rewarded to player after a successful stage ended.
    /// </summary>
    public Dictionary<MapModes, int> BaseExperienceRewards { get; set; }
    /// <summary>
    /// The array of minimum score to earn a point.
    /// </summary>
    public Dictionary<MapModes, int[]> StarPoints { get; set; }
    /// <summary>
    /// The estimated duration of the stage.
    /// </summary>
    public Dictionary<MapModes, int> EstimatedStageDuration { get; set; }
    /// <summary>
    /// The factor determines the hardness of enemy boost factor comparing to when the player has the default level.
    /// </summary>
    public Dictionary<MapModes, float> EnemyHardnessFactor { get; set; }

    /// <summary>
    /// Section order on the wire is waves, drop list, base experience, star points, droppable item
    /// types, durations, hardness factors. This differs from the property order, and Deserialize
    /// follows this one.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddInt32(MapId);
      bs.AddString(Name);
      bs.AddString(Description);
      bs.AddByte((byte)MapType);
      // Waves
      bs.AddInt32(Waves.Count);
      foreach (Wave wave in Waves) {
        bs.AddBytes(wave.Serialize());
      }
      // Drop Lists
      bs.AddInt32(DropList.Count);
      // Each per-mode dictionary entry is one mode byte plus a 4-byte value. For example, two
      // modes take 4 + 2 × 5 = 14 bytes.
      foreach (KeyValuePair<MapModes, int> kvp in DropList) {
        bs.AddByte((byte)kvp.Key);
        bs.AddInt32(kvp.Value);
      }
      // Base Exp Rewards
      bs.AddInt32(BaseExperienceRewards.Count);
      foreach (KeyValuePair<MapModes, int> kvp in BaseExperienceRewards) {
        bs.AddByte((byte)kvp.Key);
        bs.AddInt32(kvp.Value);
      }
      // Star Points
      bs.AddInt32(StarPoints.Count);
      // Star points are nested: mode byte, array length, then the thresholds. An empty array
      // writes only the length 0.
      foreach (KeyValuePair<MapModes, int[]> kvp in StarPoints) {
        bs.AddByte((byte)kvp.Key);
        bs.AddInt32(kvp.Value.Length);
        foreach (int i in kvp.Value) {
          bs.AddInt32(i);
        }
      }
      // Droppable Item Types
      bs.AddInt32(DroppableItemTypes.Count);
      foreach (ItemTypes t in DroppableItemTypes) {
        bs.AddByte((byte)t);
      }
      // Estimated Stage Duration
      bs.AddInt32(EstimatedStageDuration.Count);
      foreach (KeyValuePair<MapModes, int> kvp in EstimatedStageDuration) {
        bs.AddByte((byte)kvp.Key);
        bs.AddInt32(kvp.Value);
      }
      // Enemy Hardness Factor
      bs.AddInt32(EnemyHardnessFactor.Count);
      foreach (KeyValuePair<MapModes, float> kvp in EnemyHardnessFactor) {
        bs.AddByte((byte)kvp.Key);
        bs.AddFloat(kvp.Value);
      }
      return bs.ToArray();
    }

    /// <summary>
    /// Every collection is assigned only after its own count is read. A read failure throws to the
    /// caller.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      MapId = bs.GetInt32();
      Name = bs.GetString();
      Description = bs.GetString();
      MapType = (MapTypes)bs.GetByte();

      int waveCount = bs.GetInt32();
      Waves = new List<Wave>();
      for (int i = 0; i < waveCount; i++) {
        // Wave has no stream constructor, so each one is built empty and then filled in.
        Wave w = new Wave();
        w.Deserialize(bs);
        Waves.Add(w);
      }
        
      int dropListCount = bs.GetInt32();
      DropList = new Dictionary<MapModes, int>();
      for (int i = 0; i < dropListCount; i++) {
        // Arguments are evaluated left to right, so the mode byte is read before its value. A
        // repeated mode throws.
        DropList.Add((MapModes)bs.GetByte(), bs.GetInt32());
      }

      int baseExpRCount = bs.GetInt32();
      BaseExperienceRewards = new Dictionary<MapModes, int>();
      for (int i = 0; i < baseExpRCount; i++) {
        BaseExperienceRewards.Add((MapModes)bs.GetByte(), bs.GetInt32());
      }

      StarPoints = new Dictionary<MapModes, int[]>();
      int spCount = bs.GetInt32();
      for (int i = 0; i < spCount; i++) {
        MapModes mode = (MapModes)bs.GetByte();
        int pointCount = bs.GetInt32();
        var pts = new List<int>();
        for (int j = 0; j < pointCount; j++) {
          pts.Add(bs.GetInt32());
        }
        StarPoints.Add(mode, pts.ToArray());
      }
        
      int dropTypeCount = bs.GetInt32();
      DroppableItemTypes = new List<ItemTypes>();
      for (int i = 0; i < dropTypeCount; i++) {
        DroppableItemTypes.Add((ItemTypes)bs.GetByte());
      }

      int clearTimeCount = bs.GetInt32();
      EstimatedStageDuration = new Dictionary<MapModes, int>();
      for (int i = 0; i < clearTimeCount; i++) {
        EstimatedStageDuration.Add((MapModes)bs.GetByte(), bs.GetInt32());
      }

      int hardnessfactorcount = bs.GetInt32();
      EnemyHardnessFactor = new Dictionary<MapModes, float>();
      for (int i = 0; i < hardnessfactorcount; i++) {
        EnemyHardnessFactor.Add((MapModes)bs.GetByte(), bs.GetFloat());
      }
    }

    /// <summary>
    /// Like Item, the dictionary key is written separately from MapId and precedes each Stage.
    /// </summary>
    public static Dictionary<int, Stage> DeserializeDictionary(ByteStream bs) {
      var dict = new Dictionary<int, Stage>();
      int count = bs.GetInt32();
      for (int i = 0; i < count; i++) {
        dict.Add(bs.GetInt32(), new Stage(bs));
      }
      return dict;
    }
  }
}
