/*
 * Extends a premium product with a registration-day limit, a start and end date and a product id,
 * which are appended after the base product's bytes. Deserialize reads the base part first and
 * then these four values, so the order must mirror Serialize.
 */
using System;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.GameData
{
    public class ExclusivePremiumProduct : PremiumProduct
    {
        /// <summary>
        /// PremiumProduct's empty constructor runs first; this call then reads the base fields and
        /// the extras in one pass.
        /// </summary>
        public ExclusivePremiumProduct(ByteStream bs)
        {
            this.Deserialize(bs);
        }

        public Int32 ValidBeforeRegistrationDays { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public String ExclusiveProductID { get; set; }

        public new Byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            bs.AddBytes(base.Serialize());
            bs.AddInt32(this.ValidBeforeRegistrationDays);
            bs.AddDateTime(this.StartDate);
            bs.AddDateTime(this.EndDate);
            bs.AddString(this.ExclusiveProductID);
            return bs.ToArray();
        }

        public new void Deserialize(ByteStream bs)
        {
            base.Deserialize(bs);
            this.ValidBeforeRegistrationDays = bs.GetInt32();
            this.StartDate = bs.GetDateTime();
            this.EndDate = bs.GetDateTime();
            this.ExclusiveProductID = bs.GetString();
        }
    }
}
