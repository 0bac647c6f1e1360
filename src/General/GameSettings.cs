using System.Collections.Generic;
using System.Linq;
using LegendaryLibrary.Models.General.AdSalesData;
using LegendaryLibrary.Models.General.CharacterData;
using LegendaryLibrary.Models.General.GameData;
using LegendaryLibrary.Models.General.SpecialRewardBox;

namespace LegendaryLibrary.Models.General {
  /// <summary>
  /// Game settings
  /// </summary>
  public class GameSettings : IStreamable {
    public GameSettings (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// List of ad sales.
    /// </summary>
    public Dictionary<AdTypes, PanAdvertisement> AdSales { get; set; }
    /// <summary>
    /// Base stats of a fresh game
    /// </summary>
    public Stat BaseStats { get; set; }
    /// <summary>
    /// Experience table
    /// </summary>
    public int[] ExperienceTable { get; set; }
    /// <summary>
    /// Stats that gained after item upgrade
    /// </summary>
    public Stat UpgradeStats { get; set; }
    /// <summary>
    /// Stat coefficients used to generate random stats of objects
    /// </summary>
    public Stat StatCoeffs { get; set; }
    /// <summary>
    /// All the characters of the game
    /// </summary>
    public Dictionary<int, Character> Characters { get; set; }
    /// <summary>
    /// All the enemies of the game
    /// </summary>
    public Dictionary<int, Enemy> Enemies { get; set; }
    /// <summary>
    /// All the wof rewards.
    /// </summary>
    public Dictionary<int, WoFPrize> WoFPrizes { get; set; }
    /// <summary>
    /// Server related constants to stablize the game across
    /// </summary>
    public GameServerConstants GameServerConstants { get; set; }
    /// <summary>
    /// Special products (e.g. credits) that can be bought in exchange of real-world money.
    /// </summary>
    public Dictionary<PremiumProductType, PremiumProduct> PremiumProducts { get; set; }
    /// <summary>
    /// Possible rewards are contains by special rewards boxes.
    /// </summary>
    public List<SpecialRewardInfo> SpecialRewards { get; set; }

    /// <summary>
    /// Fields are written in a fixed order that Deserialize reads back in the same order; the
    /// stream carries no field tags, so reordering either side shifts every later read.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();

      // AdSales
      bs.AddBytes(PanAdvertisement.SerializeDictionary(AdSales));
      // Stat objects are written back to back with no length prefix, so each must consume exactly
      // the bytes it wrote.
      bs.AddBytes(BaseStats.Serialize());
      bs.AddBytes(UpgradeStats.Serialize());
      bs.AddBytes(StatCoeffs.Serialize());
      // Characters
      bs.AddBytes(Character.SerializeDictionary(Characters));
      // Enemies
      bs.AddBytes(Enemy.SerializeDictionary(Enemies));
      bs.AddBytes(WoFPrize.SerializeDictionary(WoFPrizes));
      bs.AddBytes(GameServerConstants.Serialize());
      bs.AddBytes(PremiumProduct.SerializeDictionary(PremiumProducts));
      bs.AddBytes(SpecialRewardInfo.SerializeList(SpecialRewards));
      
      // ExperienceTable
      bs.AddInt32(ExperienceTable.Length);
      for (int i = 0; i < ExperienceTable.Length; i++) {
        bs.AddInt32(ExperienceTable[i]);
      }

      return bs.ToArray();
    }

    /// <summary>
    /// Reads must mirror Serialize exactly. A short stream throws out of the constructor.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      // Ad sales
      AdSales = PanAdvertisement.DeserializeDictionary(bs);
      // The three Stat blocks are read in the order BaseStats, UpgradeStats, StatCoeffs, matching
      // the write order.
      BaseStats = new Stat(bs);
      UpgradeStats = new Stat(bs);
      StatCoeffs = new Stat(bs);
      
      // Characters
      Characters = Character.DeserializeDictionary(bs);
      // Enemies
      Enemies = Enemy.DeserializeDictionary(bs);
      WoFPrizes = WoFPrize.DeserializeDictionary(bs);
      GameServerConstants = new GameServerConstants(bs);
      PremiumProducts = PremiumProduct.DeserializeDictionary(bs);
      SpecialRewards = SpecialRewardInfo.DeserializeList(bs);
      
      // Experience table
      int expTableLength = bs.GetInt32();
      var experienceTable = new List<int>();
      for (int i = 0; i < expTableLength; i++) {
        experienceTable.Add(bs.GetInt32());
      }
      ExperienceTable = experienceTable.ToArray();
    }
  }
}
