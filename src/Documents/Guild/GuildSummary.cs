/*
 * Holds a shorter guild record than GuildProfile and writes its fields to bytes in the listed
 * order, which Deserialize reads back field for field. Its first five fields share GuildProfile's
 * layout, but the two layouts differ after Visuals.
 */
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.Documents.Guild
{
  public class GuildSummary : IStreamable
  {
    /// <summary>
    /// These defaults let a new summary serialize without null strings or visuals. GiftLevel starts
    /// at 1 here, while the stream constructor takes whatever value is stored.
    /// </summary>
    public GuildSummary()
    {
      Name = "";
      GuildID = "";
      Visuals = new GuildVisuals();
      GiftLevel = 1;
    }

    public GuildSummary(ByteStream bs)
    {
      this.Deserialize(bs);
    }

    public string GuildID { get; set; }

    public string Name { get; set; }

    public bool IsPrivate { get; set; }

    public float GuildScore { get; set; }

    public GuildVisuals Visuals { get; set; }

    public byte MemberCount { get; set; }

    public byte MemberLimit { get; set; }

    public string GuildDescription { get; set; }

    public int GiftLevel { get; set; }

    public byte[] Serialize()
    {
      var bs = new ByteStream();

      bs.AddString(GuildID);
      bs.AddString(Name);
      bs.AddBoolean(IsPrivate);
      bs.AddFloat(GuildScore);
      bs.AddBytes(Visuals.Serialize());
      bs.AddByte(MemberCount);
      bs.AddByte(MemberLimit);
      // A null description goes out as an empty string and reads back as "".
      bs.AddString(this.GuildDescription ?? "");
      bs.AddInt32(this.GiftLevel);
      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs)
    {
      this.GuildID = bs.GetString();
      this.Name = bs.GetString();
      this.IsPrivate = bs.GetBoolean();
      this.GuildScore = bs.GetFloat();
      this.Visuals = new GuildVisuals(bs);
      this.MemberCount = bs.GetByte();
      this.MemberLimit = bs.GetByte();
      this.GuildDescription = bs.GetString();
      this.GiftLevel = bs.GetInt32();
    }
  }
}
