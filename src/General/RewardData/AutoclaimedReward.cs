/*
 * Carries a player's gold, crystal and energy balances, the energy timing value and the server
 * timestamp, together with the auto-claimed Gift. All of it is converted to and from bytes in one
 * fixed order.
 */
using LegendaryLibrary.Models.General.SocialData;
using System.Linq;

namespace LegendaryLibrary.Models.General.RewardData
{
    public class AutoclaimedReward : IStreamable
    {
        public AutoclaimedReward(ByteStream bs)
        {
            Deserialize(bs);
        }

        public int UserCreditsGold { get; set; }
        
        public int UserCreditsCrystal { get; set; }
        
        public int UserEnergy { get; set; }
        
        public long LastEnergyCalculationTime { get; set; }
        
        public long ServerTimeStamp { get; set; }
        
        public Gift Reward { get; set; }
        
        /// <summary>
        /// Reward is serialized with no null substitution, so it must be set before this is called.
        /// </summary>
        public byte[] Serialize()
        {
            ByteStream bs = new ByteStream();
            bs.AddInt32(UserCreditsGold);
            bs.AddInt32(UserCreditsCrystal);
            bs.AddInt32(UserEnergy);
            bs.AddInt64(LastEnergyCalculationTime);
            bs.AddInt64(ServerTimeStamp);
            bs.AddBytes(Reward.Serialize());
            return bs.ToArray();
        }

        public void Deserialize(ByteStream bs)
        {
            UserCreditsGold = bs.GetInt32();
            UserCreditsCrystal = bs.GetInt32();
            UserEnergy = bs.GetInt32();
            LastEnergyCalculationTime = bs.GetInt64();
            ServerTimeStamp = bs.GetInt64();
            // The Gift comes last and is read by its stream constructor from the bytes that follow
            // the timestamps.
            Reward = new Gift(bs);
        }
    }
}
