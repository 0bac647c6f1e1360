/*
 * Exercises ByteStream directly. Each Add must be matched by the Get of the same kind in the same
 * order, and reads past the data or with negative counts must throw. A versioned stream changes
 * how many Stat floats are taken, and the buffer must grow for large writes yet refuse one beyond
 * MaximumAllowedBufferSize.
 */
using System;
using System.Collections.Generic;
using LegendaryLibrary.Models.General;
using Xunit;

namespace LegendaryLibrary.Tests
{
    public class ByteStreamTests
    {
        [Fact]
        public void EachAddIsReadBackByItsGet()
        {
            var when = new DateTime(2026, 12, 14, 9, 30, 15);
            var w = new ByteStream();
            w.AddInt16(-12345);
            w.AddInt32(int.MinValue);
            w.AddInt64(long.MaxValue);
            w.AddFloat(3.25f);
            w.AddBoolean(true);
            w.AddDateTime(when);
            w.AddString("Şövalye ⚔ 勇者");
            w.AddNullableString(null);
            w.AddNullableString("Ärger");
            w.AddNullableString("");
            w.AddInt32Array(new[] { 1, -2, 3 });
            // A null array is written so that it reads back empty rather than null, as the
            // matching asserts below expect.
            w.AddInt32Array(null);
            w.AddFloatArray(new[] { 0.5f, -1.5f });
            w.AddFloatArray(null);
            w.AddBytes(ByteStream.SerializeStringList(new List<string> { "a", "ü" }));
            // Written by hand as a count of 2 followed by 7 and -7, the layout DeserializeIntList
            // reads.
            w.AddInt32(2);
            w.AddInt32(7);
            w.AddInt32(-7);

            var r = Wire.ReaderOf(w);
            Assert.Equal(-12345, r.GetInt16());
            Assert.Equal(int.MinValue, r.GetInt32());
            Assert.Equal(long.MaxValue, r.GetInt64());
            Assert.Equal(3.25f, r.GetFloat());
            Assert.True(r.GetBoolean());
            Assert.Equal(when, r.GetDateTime());
            Assert.Equal("Şövalye ⚔ 勇者", r.GetString());
            Assert.Null(r.GetNullableString());
            Assert.Equal("Ärger", r.GetNullableString());
            // An empty string is written like null and so reads back null.
            Assert.Null(r.GetNullableString());
            Assert.Equal(new[] { 1, -2, 3 }, r.GetInt32Array());
            Assert.Empty(r.GetInt32Array());
            Assert.Equal(new[] { 0.5f, -1.5f }, r.GetFloatArray());
            Assert.Empty(r.GetFloatArray());
            Assert.Equal(new List<string> { "a", "ü" }, ByteStream.DeserializeStringList(r));
            Assert.Equal(new List<int> { 7, -7 }, ByteStream.DeserializeIntList(r));
            Wire.AssertAllRead(r);
        }

        [Fact]
        public void ReadingPastTheEndOrANegativeCountThrows()
        {
            var w = new ByteStream();
            // A count of -1 for each array read, then a 16-bit value of 10 with nothing after it;
            // every read here is expected to fail with IndexOutOfRangeException.
            w.AddInt32(-1);
            w.AddInt32(-1);
            w.AddUInt16(10);
            var r = Wire.ReaderOf(w);
            Assert.Throws<IndexOutOfRangeException>(() => r.GetInt32Array());
            Assert.Throws<IndexOutOfRangeException>(() => r.GetFloatArray());
            Assert.Throws<IndexOutOfRangeException>(() => r.GetString());
            Assert.Throws<IndexOutOfRangeException>(() => r.GetInt64());
        }

        [Fact]
        public void VersionedStreamDecidesHowManyStatFloatsAreRead()
        {
            var v0 = new ByteStream();
            v0.AddInt32(0);
            Wire.AddStat(v0, 1f);
            // The true argument makes the stream take the leading Int32 as FileVersion, which
            // decides what Stat reads.
            var r0 = new ByteStream(v0.ToArray(), true);
            var stat0 = new Stat(r0);
            Assert.Equal(0, r0.FileVersion);
            // With base 1f the assertions expect 8f for MovementSpeed and 9f as the next float; at
            // version 0 CriticalChance is left unread at 0.
            Assert.Equal(8f, stat0.MovementSpeed);
            Assert.Equal(0f, stat0.CriticalChance);
            // Only eight floats were taken: the ninth is still there.
            Assert.Equal(9f, r0.GetFloat());

            var v1 = new ByteStream();
            v1.AddInt32(1);
            Wire.AddStat(v1, 1f);
            var r1 = new ByteStream(v1.ToArray(), true);
            var stat1 = new Stat(r1);
            Assert.Equal(1, r1.FileVersion);
            // At version 1 the ninth float, 9f, becomes CriticalChance, and reading goes on to
            // RangedResist at 13f.
            Assert.Equal(9f, stat1.CriticalChance);
            Assert.Equal(13f, stat1.RangedResist);
            Wire.AssertAllRead(r1);
        }

        [Fact]
        public void BufferGrowsToFitAndStillRefusesPastTheMaximum()
        {
            var large = new byte[20000];
            // A marker in the last byte shows the tail survives when the buffer grows to hold
            // 20000 bytes.
            large[19999] = 42;
            var w = new ByteStream();
            w.AddInt32(1);
            w.AddBytes(large);
            var r = Wire.ReaderOf(w);
            Assert.Equal(1, r.GetInt32());
            Assert.Equal(large, r.GetBytes(20000));

            // Built with 4 and then given five bytes, so the write must go past the starting size.
            var full = new ByteStream(4);
            full.AddInt32(5);
            full.AddByte(1);
            var rFull = Wire.ReaderOf(full);
            Assert.Equal(5, rFull.GetInt32());
            Assert.Equal(1, rFull.GetByte());

            // Assert.Throws passes only for exactly Exception, not for a subclass of it.
            Assert.Throws<Exception>(() => new ByteStream().AddBytes(new byte[ByteStream.MaximumAllowedBufferSize + 1]));
        }
    }
}
