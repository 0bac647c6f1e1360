using System;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.MailboxData {
  /// <summary>
  /// Attachment send via mail server.
  /// </summary>
  public class MailAttachment : IStreamable {

    public MailAttachment (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// Unique key to organize attachemnt within a mail.
    /// </summary>
    public string Key { get; set;}
    /// <summary>
    /// The type of this attachment.
    /// </summary>
    public MailAttachmentType Type { get; set; }
    /// <summary>
    /// The content of the attachment.
    /// </summary>
    public MailAttachmentContent Content { get; set; }
    /// <summary>
    /// If the attachment has been taken or not.
    /// </summary>
    public bool IsClaimed { get; set; }
    /// <summary>
    /// The time attachment got claimed.
    /// </summary>
    public DateTime ClaimedAt { get; set; }

    /// <summary>
    /// Content is written without a null check, so an attachment must carry Content before it is
    /// serialized.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();
      
      bs.AddString(Key);
      // The attachment type is written here and again inside Content, so both bytes are on the
      // wire and can disagree.
      bs.AddByte((byte)Type);
      bs.AddBytes(Content.Serialize());
      bs.AddBoolean(IsClaimed);
      bs.AddDateTime(ClaimedAt);

      return bs.ToArray();
    }

    /// <summary>
    /// Read failures throw to the caller.
    /// </summary>
    public void Deserialize(ByteStream bs) {
      Key = bs.GetString();
      Type = (MailAttachmentType)bs.GetByte();
      Content = new MailAttachmentContent(bs);
      IsClaimed = bs.GetBoolean();
      ClaimedAt = bs.GetDateTime();
    }
  }
}
