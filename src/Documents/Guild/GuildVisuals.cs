/*
 * Stores a guild's four flag and icon choices and packs them into exactly four bytes, one per
 * enum, which Deserialize reads back in the same order.
 */
using System.Linq;

namespace LegendaryLibrary.Models.Documents.Guild
{
  public class GuildVisuals : IStreamable
  {
    public GuildVisuals() { }

    public GuildVisuals(ByteStream bs)
    {
      this.Deserialize(bs);
    }

    public GuildFlagTypes GuildFlagType { get; set; }

    public GuildColors GuildFlagColor { get; set; }

    public GuildFlagIconTypes GuildFlagIconType { get; set; }

    public GuildColors GuildFlagIconColor { get; set; }

    public byte[] Serialize()
    {
      var bs = new ByteStream();

      // Each enum is cast to a single byte, so only values from 0 to 255 keep their value across a
      // round trip.
      bs.AddByte((byte)this.GuildFlagType);
      bs.AddByte((byte)this.GuildFlagColor);
      bs.AddByte((byte)this.GuildFlagIconType);
      bs.AddByte((byte)this.GuildFlagIconColor);

      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs)
    {
      this.GuildFlagType = (GuildFlagTypes)bs.GetByte();
      this.GuildFlagColor = (GuildColors)bs.GetByte();
      this.GuildFlagIconType = (GuildFlagIconTypes)bs.GetByte();
      this.GuildFlagIconColor = (GuildColors)bs.GetByte();
    }
  }
}
