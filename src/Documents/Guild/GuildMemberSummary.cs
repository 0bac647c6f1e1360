/*
 * Holds one guild member's support figure and profile summary and turns them into bytes: an Int32
 * followed by the profile summary's own bytes, which Deserialize reads back in the same order.
 */
using System.Linq;
using LegendaryLibrary.Models.General.ProfileData;

namespace LegendaryLibrary.Models.Documents.Guild
{
  public class GuildMemberSummary : IStreamable
  {
    public GuildMemberSummary() { }

    public GuildMemberSummary(ByteStream bs)
    {
      this.Deserialize(bs);
    }

    public int SupportInLastTimespan { get; set; }

    public ProfileSummary ProfileSummary { get; set; }

    public byte[] Serialize()
    {
      var bs = new ByteStream();

      bs.AddInt32(this.SupportInLastTimespan);
      // A null profile is replaced on the object itself before writing, so after Serialize the
      // property is non-null.
      if (this.ProfileSummary == null) { this.ProfileSummary = new ProfileSummary(); }
      bs.AddBytes(this.ProfileSummary.Serialize());

      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs)
    {
      this.SupportInLastTimespan = bs.GetInt32();
      this.ProfileSummary = new ProfileSummary(bs);
    }
  }
}
