/*
 * Stores a guild's full profile and turns it into one byte sequence through ByteStream, and
 * Deserialize reads the fields back in exactly the order Serialize writes them. The nested parts
 * (visuals, member summaries and the two activity lists) write and read their own bytes inline in
 * the same stream. A change to the field order, or to any nested layout, must therefore be made on
 * both sides. Serialize also swaps null lists for empty ones on the object itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LegendaryLibrary.Models.General.Activity;

namespace LegendaryLibrary.Models.Documents.Guild
{
  public class GuildProfile : IStreamable
  {
    public GuildProfile() { }

    public GuildProfile(ByteStream bs)
    {
      this.Deserialize(bs);
    }

    public string GuildID { get; set; }

    public string Name { get; set; }

    public bool IsPrivate { get; set; }

    public float GuildScore { get; set; }

    public GuildVisuals Visuals { get; set; }

    public List<GuildMemberSummary> Members { get; set; }

    public List<ActivityFeedItem> GuildActivities { get; set; }

    public List<ActivityFeedItem> GuildInvitationActivities { get; set; }

    public byte MemberCount { get; set; }

    public byte MemberLimit { get; set; }

    public DateTime CreatedAt { get; set; }

    public string GuildDescription { get; set; }

    public int Rank { get; set; }

    public int GiftLevel { get; set; }

    public int GiftPoints { get; set; }

    public byte[] Serialize()
    {
      var bs = new ByteStream();

      // GuildID, Name and Visuals are written without a null check, so they must be set before
      // calling Serialize.
      bs.AddString(GuildID);
      bs.AddString(Name);
      bs.AddBoolean(IsPrivate);
      bs.AddFloat(GuildScore);
      bs.AddBytes(Visuals.Serialize());

      if (this.Members == null)
      {
        this.Members = new List<GuildMemberSummary>();
      }

      // Members are stored as an Int32 count followed by each summary's bytes; with zero members
      // only the count is written.
      bs.AddInt32(this.Members.Count);
      foreach (GuildMemberSummary item in this.Members)
      {
        bs.AddBytes(item.Serialize());
      }

      if (this.GuildActivities == null)
      {
        this.GuildActivities = new List<ActivityFeedItem>();
      }

      if (this.GuildInvitationActivities == null)
      {
        this.GuildInvitationActivities = new List<ActivityFeedItem>();
      }

      bs.AddBytes(ActivityFeedItem.SerializeList(this.GuildActivities));
      bs.AddBytes(ActivityFeedItem.SerializeList(this.GuildInvitationActivities));

      // MemberCount and MemberLimit are stored as their own one-byte fields, so they run from 0 to
      // 255 and are not taken from Members.Count.
      bs.AddByte(this.MemberCount);
      bs.AddByte(this.MemberLimit);

      bs.AddDateTime(this.CreatedAt);

      // A null description is written as an empty string, so it reads back as "" rather than null.
      bs.AddString(this.GuildDescription ?? "");
      bs.AddInt32(this.Rank);

      bs.AddInt32(this.GiftLevel);
      bs.AddInt32(this.GiftPoints);

      return bs.ToArray();
    }

    public void Deserialize(ByteStream bs)
    {
      this.Members = new List<GuildMemberSummary>();
      this.GuildID = bs.GetString();
      this.Name = bs.GetString();
      this.IsPrivate = bs.GetBoolean();
      this.GuildScore = bs.GetFloat();
      this.Visuals = new GuildVisuals(bs);
      // A zero or negative count leaves Members empty, since the loop body never runs.
      var n = bs.GetInt32();
      for (int i = 0; i < n; i++)
      {
        this.Members.Add(new GuildMemberSummary(bs));
      }

      this.GuildActivities = ActivityFeedItem.DeserializeList(bs);
      this.GuildInvitationActivities = ActivityFeedItem.DeserializeList(bs);

      this.MemberCount = bs.GetByte();
      this.MemberLimit = bs.GetByte();

      this.CreatedAt = bs.GetDateTime();

      this.GuildDescription = bs.GetString();
      this.Rank = bs.GetInt32();

      this.GiftLevel = bs.GetInt32();
      this.GiftPoints = bs.GetInt32();
    }
  }
}
