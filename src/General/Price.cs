using System.Linq;

namespace LegendaryLibrary.Models.General {
  /// <summary>
  /// A class used to represent the price of purchable items.
  /// </summary>
  public class Price : IStreamable {

    public Price (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// Money, the object can't be bought if this amount is 0 or less.
    /// </summary>
    public int Gold { get; set; }
    /// <summary>
    /// Credits, the object can't be bought if this amount is 0 or less.
    /// </summary>
    public int Credit { get; set; }

    /// <summary>
    /// Always 8 bytes: Gold then Credit as Int32. A value of 0 or less in either field means the
    /// item is not sold for that currency.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddInt32(Gold);
      bs.AddInt32(Credit);
      return bs.ToArray();
    }

    /// <summary>
    /// A short stream throws to the caller.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      Gold = bs.GetInt32();
      Credit = bs.GetInt32();
    }
  }
}
