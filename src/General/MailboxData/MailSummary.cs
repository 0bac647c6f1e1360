using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.MailboxData {
  /// <summary>
  /// Summary of a mail, cross-reference to Mail class.
  /// </summary>
  public class MailSummary : IStreamable {
    public MailSummary (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// Unique ID of the mail.
    /// </summary>
    public string MailID { get; set; }
    /// <summary>
    /// The subject of the mail.
    /// </summary>
    public string Subject { get; set; }

    /// <summary>
    /// The type of mail.
    /// </summary>
    public MailType Type { get; set; }
    /// <summary>
    /// The sender of the mail.
    /// </summary>
    public MailUser Sender { get; set; }
    /// <summary>
    /// The time mail is READ, read time is kept but not displayed to receiving users.
    /// </summary>
    public DateTime ReadAt { get; set; }
    /// <summary>
    /// The time mail is sent.
    /// </summary>
    public DateTime SentAt { get; set; }

    /// <summary>
    /// All attachment types in the attachments list. If there is no attachment then this should be empty.
    /// </summary>
    public List<MailAttachmentType> BoundAttachmentTypes { get; set; }

    /// <summary>
    /// A lighter form of Mail: it carries no body, recipient or attachment payloads, only the type
    /// byte of each attachment.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddString(MailID);
      bs.AddString(Subject);
      bs.AddByte((byte)Type);
      bs.AddBytes(Sender.Serialize());
      bs.AddDateTime(ReadAt);
      bs.AddDateTime(SentAt);

      // Attachment types
      bs.AddInt32(BoundAttachmentTypes.Count);
      foreach (MailAttachmentType aType in BoundAttachmentTypes) {
        bs.AddByte((byte)aType);
      }
      
      return bs.ToArray();
    }

    /// <summary>
    /// The list is created first. A read failure throws to the caller.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      BoundAttachmentTypes = new List<MailAttachmentType>();

      MailID = bs.GetString();
      Subject = bs.GetString();
      Type = (MailType)bs.GetByte();
      Sender = new MailUser(bs);
      ReadAt = bs.GetDateTime();
      SentAt = bs.GetDateTime();

      int aTypeCount = bs.GetInt32();
      for (int i = 0; i < aTypeCount; i++) {
        BoundAttachmentTypes.Add((MailAttachmentType)bs.GetByte());
      }
    }
  }
}
