using System;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.MailboxData {
  /// <summary>
  /// Attachment content represent a specfic item based on it's Type
  /// </summary>
  public class MailAttachmentContent : IStreamable {

    public MailAttachmentContent (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// Type of content.
    /// </summary>
    public MailAttachmentType Type { get; set; }
    /// <summary>
    /// If the attachment is in-game currency (Gold or Credit) then Amount is the payload of the content.
    /// </summary>
    public int Amount { get; set; }

    /// <summary>
    /// Identifies the object held by the content.
    /// </summary>
    public string ContentObjectID { get; set; }

    /// <summary>
    /// Layout is one type byte, an Int32 amount, then the object ID string. All three are always
    /// written, whatever the type.
    /// </summary>
    public byte[] Serialize () {
      ByteStream bs = new ByteStream();
      
      bs.AddByte((byte)Type);
      bs.AddInt32(Amount);
      bs.AddString(ContentObjectID);

      return bs.ToArray();
    }

    /// <summary>
    /// There is no catch here, so a short stream throws up to the caller.
    /// </summary>
    public void Deserialize (ByteStream bs) {
      Type = (MailAttachmentType)bs.GetByte();
      Amount = bs.GetInt32();
      ContentObjectID = bs.GetString();
    }
  }
}
