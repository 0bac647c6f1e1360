using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.MailboxData {
  /// <summary>
  /// Content a player submits to send a mail. It has no constructor that takes a stream, so callers
  /// create it first and then call Deserialize.
  /// </summary>
  public class UserMailContent : IStreamable {
    public UserMailContent () { }

    /// <summary>
    /// The subject of the mail.
    /// </summary>
    public string Subject { get; set; }
    /// <summary>
    /// The mail's body.
    /// </summary>
    public string Body { get; set; }
    /// <summary>
    /// The numeric ID of the recipient.
    /// </summary>
    public string RecipientID { get; set; }
    /// <summary>
    /// The text name ID of the recipient.
    /// </summary>
    public string RecipientName { get; set; }

    public byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddString(Subject);
      bs.AddString(Body);
      bs.AddString(RecipientID);
      bs.AddString(RecipientName);
      return bs.ToArray();
    }

    /// <summary>
    /// The four strings are read in write order: subject, body, recipient ID, recipient name.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      Subject = bs.GetString();
      Body = bs.GetString();
      RecipientID = bs.GetString();
      RecipientName = bs.GetString();
    }
  }
}
