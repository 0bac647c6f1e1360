using System.Linq;
using System.Text;
using LegendaryLibrary.Models.General.ProfileData;

namespace LegendaryLibrary.Models.General.MailboxData {
  /// <summary>
  /// Compressed user's for mailing service.
  /// </summary>
  public class MailUser : IStreamable {
    public MailUser (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// The IP of the sender.
    /// </summary>
    public string IP { get; set; }

    /// <summary>
    /// The profile summary used to display to user.
    /// </summary>
    public ProfileSummary ProfileSummary { get; set; }

    /// <summary>
    /// A missing profile summary is replaced with an empty one and stored back on the object, so
    /// Serialize changes state. A reader always finds a summary block to consume.
    /// </summary>
    public byte[] Serialize () {
      if (ProfileSummary == null) {
        ProfileSummary = new ProfileSummary();
      }
      var bs = new ByteStream();
      bs.AddString(IP);
      bs.AddBytes(ProfileSummary.Serialize());
      return bs.ToArray();
    }

    /// <summary>
    /// No catch here; a read failure propagates to the Mail or MailSummary that owns this user.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      IP = bs.GetString();
      ProfileSummary = new ProfileSummary(bs);
    }
  }
}
