/*
 * Describes a purchasable product (its type, store keys, URL, extra credits, price, tier, a
 * string-keyed price map and a list of Gift contents) and writes and reads it as one fixed
 * sequence. The static pair stores a product map keyed by type and uses that type to choose
 * between this layout and the extended one of ExclusivePremiumProduct. Because that class hides
 * Serialize and Deserialize, callers must go through the right static type.
 */
using LegendaryLibrary.Models.General.SocialData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General.GameData
{
    public class PremiumProduct : IStreamable
    {
        /// <summary>
        /// ExclusivePremiumProduct's stream constructor calls this implicitly. It leaves both
        /// collections null, and Serialize repairs only FacebookPrices, so Contents must be set
        /// first.
        /// </summary>
        public PremiumProduct()
        {

        }

        public PremiumProduct(ByteStream bs)
        {
            this.Deserialize(bs);
        }

        public PremiumProductType PremiumProductType
        {
            get;
            set;
        }

        public String ItemKeyApple
        {
            get;
            set;
        }

        public String ItemKeyGoogle
        {
            get;
            set;
        }

        public String ItemKeyFacebook
        {
            get;
            set;
        }

        public String URL
        {
            get;
            set;
        }

        public Int32 ExtraCredits
        {
            get;
            set;
        }

        public Single PriceInEUR
        {
            get;
            set;
        }

        public Int32 Tier
        {
            get;
            set;
        }

        public Dictionary<String, Single> FacebookPrices
        {
            get;
            set;
        }

        public List<Gift> Contents
        {
            get;
            set;
        }

        public Byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            bs.AddByte((Byte)this.PremiumProductType);
            bs.AddString(this.ItemKeyApple);
            bs.AddString(this.ItemKeyGoogle);
            bs.AddString(this.ItemKeyFacebook);
            bs.AddString(this.URL);
            bs.AddInt32(this.ExtraCredits);
            bs.AddFloat(this.PriceInEUR);
            bs.AddInt32(this.Tier);
            // Serialize replaces a null price map with an empty one on the object itself, so it
            // writes a count of 0 and leaves FacebookPrices non-null afterwards.
            if (this.FacebookPrices == null) this.FacebookPrices = new Dictionary<String, Single>();
            bs.AddInt32(this.FacebookPrices.Count);
            foreach (KeyValuePair<String, Single> pair in this.FacebookPrices)
            {
                bs.AddString(pair.Key);
                bs.AddFloat(pair.Value);
            }
            // Contents has no such guard, so a null list throws here.
            bs.AddInt32(this.Contents.Count);
            foreach (Gift gift in this.Contents)
            {
                bs.AddBytes(gift.Serialize());
            }
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            // Both collections are replaced before any read, so earlier entries never mix with the
            // stream's entries.
            this.FacebookPrices = new Dictionary<String, Single>();
            this.Contents = new List<Gift>();
            this.PremiumProductType = (PremiumProductType)bs.GetByte();
            this.ItemKeyApple = bs.GetString();
            this.ItemKeyGoogle = bs.GetString();
            this.ItemKeyFacebook = bs.GetString();
            this.URL = bs.GetString();
            this.ExtraCredits = bs.GetInt32();
            this.PriceInEUR = bs.GetFloat();
            this.Tier = bs.GetInt32();
            Int32 facebookPriceCount = bs.GetInt32();
            for (Int32 i = 0; i < facebookPriceCount; i++)
            {
                // C# evaluates arguments left to right, so the key string is read before its
                // float, which matches the write order. A repeated key throws from Add.
                this.FacebookPrices.Add(bs.GetString(), bs.GetFloat());
            }
            Int32 contentCount = bs.GetInt32();
            for (Int32 i = 0; i < contentCount; i++)
            {
                this.Contents.Add(new Gift(bs));
            }
        }

        /// <summary>
        /// Each entry is an outer type byte followed by the product's own bytes, which begin with a
        /// second type byte. Only the outer byte picks the layout and becomes the key. For example,
        /// an outer byte at Campaign1 or above reads the base fields plus four exclusive values,
        /// while a lower one reads the base fields only. A repeated outer byte throws from Add.
        /// </summary>
        public static Dictionary<PremiumProductType, PremiumProduct> DeserializeDictionary(ByteStream bs)
        {
            Int32 count = bs.GetInt32();
            Dictionary<PremiumProductType, PremiumProduct> dictionary = new Dictionary<PremiumProductType, PremiumProduct>();
            for (Int32 i = 0; i < count; i++)
            {
                PremiumProductType premiumProductType = (PremiumProductType)bs.GetByte();
                PremiumProduct premiumProduct;
                // Types from Campaign1 (100) up mark exclusive products. Those are read with the
                // extended layout, and the writer below must apply the same rule.
                if (premiumProductType >= PremiumProductType.Campaign1)
                {
                    premiumProduct = new ExclusivePremiumProduct(bs);
                }
                else
                {
                    premiumProduct = new PremiumProduct(bs);
                }
                dictionary.Add(premiumProductType, premiumProduct);
            }
            return dictionary;
        }

        public static Byte[] SerializeDictionary(Dictionary<PremiumProductType, PremiumProduct> dictionary)
        {
            ByteStream bs = new ByteStream();
            bs.AddInt32(dictionary.Count);
            foreach (KeyValuePair<PremiumProductType, PremiumProduct> pair in dictionary)
            {
                // This key byte is written in addition to the PremiumProductType byte inside the
                // product's own bytes. The reader takes the key from this one, so if the two
                // differ, the key wins.
                bs.AddByte((Byte)pair.Key);
                // The cast is needed because Serialize is hidden, not virtual. Without it the
                // exclusive fields would not be written. If an entry with a type from Campaign1 up
                // is not an ExclusivePremiumProduct, the cast throws.
                if (pair.Key >= PremiumProductType.Campaign1)
                {
                    bs.AddBytes(((ExclusivePremiumProduct)pair.Value).Serialize());
                }
                else
                {
                    bs.AddBytes(pair.Value.Serialize());
                }
            }
            return bs.ToArray();
        }
    }
}
