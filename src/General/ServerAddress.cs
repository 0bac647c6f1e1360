/*
 * Server endpoint made of one address string and three integer ports for TCP, UDP and WSS.
 * Serialize writes them in that order and Deserialize reads them back in the same order, so the
 * two methods must change together.
 */
using System;
using System.Linq;
using System.Text;

namespace LegendaryLibrary.Models.General
{
    public class ServerAddress : IStreamable
    {
        public ServerAddress(ByteStream bs)
        {
            Deserialize(bs);
        }

        public String IPAddress { get; set; }
        public int TCPPort { get; set; }
        public int UDPPort { get; set; }
        public int WSSPort { get; set; }
        
        public byte[] Serialize()
        {
            var bs = new ByteStream();
            bs.AddString(IPAddress);
            bs.AddInt32(TCPPort);
            bs.AddInt32(UDPPort);
            bs.AddInt32(WSSPort);
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            IPAddress = bs.GetString();
            TCPPort = bs.GetInt32();
            UDPPort = bs.GetInt32();
            WSSPort = bs.GetInt32();
        }
    }
}
