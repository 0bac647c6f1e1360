/*
 * Service endpoints for one client environment: a master ServerAddress plus nine strings for gift,
 * Open Graph, notification, chat and asset-bundle URLs. The ServerAddress record comes first on
 * the stream, followed by the strings in declaration order. DeserializeDictionary reads a count,
 * then for each entry an environment byte and one UrlAddress, keyed by ClientEnvironment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General
{
    public class UrlAddress : IStreamable
    {
        public UrlAddress(ByteStream bs)
        {
            Deserialize(bs);
        }

        public ServerAddress MasterServer { get; set; }
            
        public String GiftServerUrl { get; set; }
        public string SendPrivateGiftExtension { get; set; }
        public string GetDailyReceiverListExtension { get; set; }
        public string RequestPrivateGiftExtension { get; set; }
        public String OpenGraphUrl { get; set; }
        public string OpenGraphPaymentUrl { get; set; }
        public String NotificationServerUrl { get; set; }
        public String ChatServerUrl { get; set; }
        public String AssetBundleUrl { get; set; }

        public byte[] Serialize()
        {
            var bs = new ByteStream();
            // MasterServer must be non-null; its record is inlined first and read back by the
            // ServerAddress stream constructor.
            bs.AddBytes(MasterServer.Serialize());
            bs.AddString(GiftServerUrl);
            bs.AddString(SendPrivateGiftExtension);
            bs.AddString(GetDailyReceiverListExtension);
            bs.AddString(RequestPrivateGiftExtension);
            bs.AddString(OpenGraphUrl);
            bs.AddString(OpenGraphPaymentUrl);
            bs.AddString(NotificationServerUrl);
            bs.AddString(ChatServerUrl);
            bs.AddString(AssetBundleUrl);
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            MasterServer = new ServerAddress(bs);
            GiftServerUrl = bs.GetString();
            SendPrivateGiftExtension = bs.GetString();
            GetDailyReceiverListExtension = bs.GetString();
            RequestPrivateGiftExtension = bs.GetString();
            OpenGraphUrl = bs.GetString();
            OpenGraphPaymentUrl = bs.GetString();
            NotificationServerUrl = bs.GetString();
            ChatServerUrl = bs.GetString();
            AssetBundleUrl = bs.GetString();
        }

        #region Additional Methods

        /// <summary>
        /// Deserialize a list of UrlAddress from the server as a dictionary of Client Environment and UrlAddress
        /// </summary>
        public static Dictionary<ClientEnvironment, UrlAddress> DeserializeDictionary(ByteStream bs)
        {
            var result = new Dictionary<ClientEnvironment, UrlAddress>();
            // A count of 0 yields an empty dictionary.
            Int32 itemCount = bs.GetInt32();

            for (int i = 0; i < itemCount; i++)
            {
                // The key is one byte cast to ClientEnvironment, so a byte such as 7 still becomes
                // a key with no named member; a repeated environment makes Add throw.
                ClientEnvironment clientEnvironment = (ClientEnvironment)bs.GetByte();
                result.Add(clientEnvironment, new UrlAddress(bs));
            }

            return result;
        }

        #endregion
    }
}
