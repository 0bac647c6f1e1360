/*
 * Base for complaint records: report type and reason as bytes, the sender and reported user IDs,
 * and the report time. ChatComplaint and MessageComplaint call base.Serialize and base.Deserialize
 * first and then append their own fields, so this prefix layout is shared by both.
 */
using System;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.UserComplaintData
{
    public abstract class ComplaintReport : IStreamable
    {
        protected ComplaintReport() { }

        public ReportTypes ReportType { get; set; }
        public ComplaintReasons ComplaintReason { get; set; }

        public String SenderUserID { get; set; }
        public String ReportedUserID { get; set; }
        public DateTime ReportedAt { get; set; }

        public virtual byte[] Serialize()
        {
            var byteStream = new ByteStream();
            byteStream.AddByte((byte)ReportType);
            byteStream.AddByte((byte)ComplaintReason);
            byteStream.AddString(SenderUserID);
            byteStream.AddString(ReportedUserID);
            byteStream.AddDateTime(ReportedAt);

            return byteStream.ToArray();
        }

        /// <summary>
        /// Overwrites ReportType from the stream, replacing the value a subclass constructor set.
        /// </summary>
        public virtual void Deserialize(ByteStream bs)
        {
            ReportType = (ReportTypes) bs.GetByte();
            ComplaintReason = (ComplaintReasons) bs.GetByte();
            SenderUserID = bs.GetString();
            ReportedUserID = bs.GetString();
            ReportedAt = bs.GetDateTime();
        }
    }
}
