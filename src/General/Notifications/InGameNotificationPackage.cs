using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LegendaryLibrary.Models.General.Activity;
using LegendaryLibrary.Models.General.MailboxData;
using LegendaryLibrary.Models.General.RewardData;
using LegendaryLibrary.Models.General.SocialData;

namespace LegendaryLibrary.Models.General.Notifications {
  /// <summary>
  /// A package that contains all data of an in-game notification.
  /// </summary>
  public class InGameNotificationPackage : IStreamable {

    public InGameNotificationPackage () { }

    public InGameNotificationPackage (ByteStream bs) {
      Deserialize(bs);
    }

    /// <summary>
    /// The type of the notification.
    /// </summary>
    public InGameNotificationTypes Type { get; set; }
    /// <summary>
    /// The main text content. The @0, @1, @2, @3 are replaced by variables in the textData.
    /// </summary>
    public string Text { get; set; }
    /// <summary>
    /// All variables forwarded to the text content.
    /// </summary>
    public List<string> TextData { get; set; }
    /// <summary>
    /// If null, client would display default image of its type. If not empty that the source image data would get pulled
    /// from the database.
    /// </summary>
    public string ImageURL { get; set; }
    public IStreamable Data { get; set; }

    /// <summary>
    /// TextData is replaced with an empty list when null, so the reader always finds a list. The
    /// list is stored back on the object.
    /// </summary>
    public byte[] Serialize () {
      var bs = new ByteStream();
      bs.AddByte((byte)Type);
      bs.AddString(Text);
      if (TextData == null) {
        TextData = new List<string>();
      }
      bs.AddBytes(ByteStream.SerializeStringList(TextData));
      // ImageURL uses the nullable string form, so null survives the round trip and stays distinct
      // from an empty string.
      bs.AddNullableString(ImageURL);
      // Data has no type tag of its own; the reader picks its type from Type. A null Data writes
      // nothing, which only round-trips for types that fall to the default branch.
      if (Data != null) {
        bs.AddBytes(Data.Serialize());
      }
      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs) {      
      Type = (InGameNotificationTypes)bs.GetByte();
      Text = bs.GetString();
      TextData = ByteStream.DeserializeStringList(bs);
      ImageURL = bs.GetNullableString();
      // Type must match the concrete type of Data on the writer. A mismatch makes the wrong reader
      // consume the payload bytes.
      switch (Type) {
        case InGameNotificationTypes.Activity:
          Data = ActivityFeedItem.DeserializeActivityFeedItem(bs);
          break;
        case InGameNotificationTypes.AutoclaimedReward:
          Data = new AutoclaimedReward(bs);
          break;
        case InGameNotificationTypes.Mail:
          Data = new MailSummary(bs);
          break;
        // Both gift notification types carry a Gift payload.
        case InGameNotificationTypes.FriendGiftRequest:
        case InGameNotificationTypes.FriendGiftReceived:
          Data = new Gift(bs);
          break;
        default:
          Data = null;
          break;
      }
    }
  }
}
