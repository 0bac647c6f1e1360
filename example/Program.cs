/*
 * Round-trips a GuildProfile through its byte form. The object initializer fills nested visuals,
 * one member summary and one feed entry, and Serialize flattens the whole tree into one array. The
 * second GuildProfile is then rebuilt by reading a ByteStream over that array. The printed lines
 * come only from the rebuilt copy, so any field lost or misread on the way shows up in the output.
 */
using System;
using System.Collections.Generic;
using LegendaryLibrary;
using LegendaryLibrary.Models.Documents.Guild;
using LegendaryLibrary.Models.General.Activity;
using LegendaryLibrary.Models.General.ProfileData;

// Builds a guild profile with one member and one activity, writes it to bytes and reads it back.
var guild = new GuildProfile
{
    GuildID = "guild-1",
    Name = "Iron Wolves",
    GuildScore = 1250.5f,
    Visuals = new GuildVisuals { GuildFlagType = GuildFlagTypes.Three, GuildFlagColor = GuildColors.DarkBlue },
    Members = new List<GuildMemberSummary>
    {
        new GuildMemberSummary
        {
            SupportInLastTimespan = 7,
            ProfileSummary = new ProfileSummary { UserID = "user-1", UserName = "Aria", Rank = 3 }
        }
    },
    GuildActivities = new List<ActivityFeedItem>
    {
        new GuildMemberActivity
        {
            // Created through the parameterless constructor, which sets the GuildMember type byte
            // that the feed reader switches on.
            ActivityFeedID = "activity-1",
            MemberActivityType = GuildMemberActivityTypes.Join,
            Result = GuildMemberActivityResultTypes.Accepted
        }
    },
    MemberCount = 1,
    MemberLimit = 30,
    CreatedAt = new DateTime(2026, 12, 1),
    GuildDescription = "We hold the northern pass."
};

byte[] bytes = guild.Serialize();
var read = new GuildProfile(new ByteStream(bytes));

Console.WriteLine($"{bytes.Length} bytes written");
Console.WriteLine($"Guild {read.GuildID} \"{read.Name}\", score {read.GuildScore}, {read.MemberCount}/{read.MemberLimit} members, created {read.CreatedAt:yyyy-MM-dd}");
Console.WriteLine($"Flag {read.Visuals.GuildFlagType} in {read.Visuals.GuildFlagColor}; \"{read.GuildDescription}\"");
foreach (GuildMemberSummary member in read.Members)
    Console.WriteLine($"Member {member.ProfileSummary.UserName} ({member.ProfileSummary.UserID}), rank {member.ProfileSummary.Rank}, support {member.SupportInLastTimespan}");
foreach (ActivityFeedItem item in read.GuildActivities)
{
    // The cast throws InvalidCastException if an item comes back as a plain ActivityFeedItem, as
    // the feed reader's default branch returns for a type byte it does not match.
    var memberActivity = (GuildMemberActivity)item;
    Console.WriteLine($"Activity {item.ActivityFeedID}: {item.GetType().Name} {memberActivity.MemberActivityType}, {memberActivity.Result}");
}
