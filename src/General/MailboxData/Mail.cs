using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LegendaryLibrary.Models.General.ProfileData;

namespace LegendaryLibrary.Models.General.MailboxData {
  /// <summary>
  /// General mailing system, cross-reference to MailSummary.
  /// </summary>
  public class Mail : IStreamable {
    public Mail (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// Unique ID of the mail
    /// </summary>
    public string MailID { get; set; }

    /// <summary>
    /// The subject of the mail.
    /// </summary>
    public string Subject { get; set; }
    /// <summary>
    /// Body of the mail, only contains internal text.
    /// </summary>
    public string Body { get; set; }

    /// <summary>
    /// Type of mail.
    /// </summary>
    public MailType Type { get; set; }
    /// <summary>
    /// User who send this mail.
    /// </summary>
    public MailUser Sender { get; set; }
    /// <summary>
    /// User who should receive this mail.
    /// </summary>
    public MailUser Recipient { get; set; }
    /// <summary>
    /// The time mail got claimed.
    /// </summary>
    public DateTime ReadAt { get; set; }
    /// <summary>
    /// The time mail became available.
    /// </summary>
    public DateTime SentAt { get; set; }

    /// <summary>
    /// A list attachment send via mail, possibly empty(an ordinary mail).
    /// </summary>
    public List<MailAttachment> Attachments { get; set; }

    /// <summary>
    /// Sender and Recipient must be non-null here; MailUser replaces a null ProfileSummary but not
    /// itself. A null Attachments list throws at Count.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddString(MailID);
      bs.AddString(Subject);
      bs.AddString(Body);
      bs.AddByte((byte)Type);
      bs.AddBytes(Sender.Serialize());
      bs.AddBytes(Recipient.Serialize());
      bs.AddDateTime(ReadAt);
      bs.AddDateTime(SentAt);

      // Attachments
      bs.AddInt32(Attachments.Count);
      foreach (MailAttachment attachment in Attachments) {
        bs.AddBytes(attachment.Serialize());
      }
      
      return bs.ToArray();
    }

    /// <summary>
    /// Attachments is created before any read. A read failure throws to the caller.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      Attachments = new List<MailAttachment>();
      MailID = bs.GetString();
      Subject = bs.GetString();
      Body = bs.GetString();
      Type = (MailType)bs.GetByte();
      Sender = new MailUser(bs);
      Recipient = new MailUser(bs);
      ReadAt = bs.GetDateTime();
      SentAt = bs.GetDateTime();

      // A mail with no attachments is written and read as a count of 0.
      int attachmentCount = bs.GetInt32();
      for (int i = 0; i < attachmentCount; i++) {
        Attachments.Add(new MailAttachment(bs));
      }
    }
  }
}
