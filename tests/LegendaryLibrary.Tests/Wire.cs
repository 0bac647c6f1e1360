using System;
using System.Linq;
using Xunit;

namespace LegendaryLibrary.Tests
{
    /// <summary>
    /// Helpers for records written by hand and read back through the library.
    /// </summary>
    internal static class Wire
    {
        public static ByteStream ReaderOf(ByteStream writer)
        {
            return new ByteStream(writer.ToArray());
        }

        /// <summary>
        /// A Stat in the version 1 layout: thirteen floats counting up from first.
        /// </summary>
        public static void AddStat(ByteStream w, float first)
        {
            for (int i = 0; i < 13; i++)
                w.AddFloat(first + i);
        }

        /// <summary>
        /// A reader of the bytes with the last one cut off.
        /// </summary>
        public static ByteStream AllButLast(byte[] bytes)
        {
            return new ByteStream(bytes.Take(bytes.Length - 1).ToArray());
        }

        /// <summary>
        /// The reader took every byte: nothing is left to read.
        /// </summary>
        public static void AssertAllRead(ByteStream r)
        {
            Assert.Throws<IndexOutOfRangeException>(() => r.GetByte());
        }
    }
}
