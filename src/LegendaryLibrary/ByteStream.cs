/*
 * Provides one growable byte buffer that the model classes use both to build and to parse their
 * binary layouts, with a single cursor shared by reads and writes. Writers start from an empty
 * stream, append values with the Add methods and take the bytes with ToArray. Readers wrap a byte
 * array and call the Get methods in the same order the values were added. Numbers go through
 * BitConverter, so byte order follows the machine, and strings carry a 2-byte UTF-8 length prefix.
 * Reads past Length throw IndexOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LegendaryLibrary
{
  public class ByteStream
  {
    /// <summary>
    /// Length is the count of valid bytes, which can be smaller than the backing array.
    /// </summary>
    public int Length { get { return _length; } }
    private int _length;
    /// <summary>
    /// Shared by reads and writes. After writing, the cursor sits at the end, so reading that data
    /// needs a new stream over ToArray().
    /// </summary>
    private int _position;
    private int _bufferSize = 8192;
    /// <summary>
    /// 128 KiB, the cap AddBytes enforces while growing.
    /// </summary>
    public const int MaximumAllowedBufferSize = 1024 * 128;
    private byte[] _buffer;

    /// <summary>
    /// Stays 1 unless the array constructor is asked to read a leading version Int32.
    /// </summary>
    public int FileVersion = 1;

    public ByteStream()
    {
      _length = 0;
      _position = 0;
      _buffer = new byte[_bufferSize];
    }

    /// <summary>
    /// Wraps the given array as the buffer and treats all of it as valid data. With versioning set,
    /// the first four bytes are read into FileVersion, so later Get calls start at offset 4.
    /// </summary>
    public ByteStream(byte[] buffer, bool versioning = false)
    {
      _length = buffer.Length;
      _position = 0;
      _buffer = buffer;

      if (versioning)
      {
        FileVersion = this.GetInt32();
      }
    }

    public ByteStream(int bufferSize)
    {
      _bufferSize = bufferSize;
      _length = 0;
      _position = 0;
      _buffer = new byte[_bufferSize];
    }

    /// <summary>
    /// Returns a copy of the first Length bytes, dropping the unused tail of the buffer.
    /// </summary>
    public byte[] ToArray()
    {
      byte[] returnBytes = new byte[this.Length];
      Array.Copy(_buffer, 0, returnBytes, 0, this.Length);
      return returnBytes;
    }

    #region Getters

    /// <summary>
    /// Moves the cursor forward by count; moving past Length stretches Length to the cursor.
    /// </summary>
    public void JumpBytes(int count)
    {
      _position += count;
      if (_position > _length)
        _length = _position;
    }

    public byte GetByte()
    {
      if (_position + 1 > _length)
        throw new IndexOutOfRangeException("NetworkMessage GetByte() out of range.");

      return _buffer[_position++];
    }

    public byte[] GetBytes(int count)
    {
      // The check uses count > _length - _position rather than _position + count > _length, so a
      // large count cannot overflow the sum.
      if (count < 0 || count > _length - _position)
        throw new IndexOutOfRangeException("NetworkMessage GetBytes() out of range.");

      byte[] retVal = new byte[count];
      Array.Copy(_buffer, _position, retVal, 0, count);
      _position += count;
      return retVal;
    }

    //--These are complex get's that utilize the base Get() methods above

    public string GetString()
    {
      // For example, on a little-endian machine "Hi" is stored as 02 00 48 69: a 2-byte length,
      // then the UTF-8 bytes.
      ushort nBytes = this.GetUInt16();
      if (nBytes > _length - _position)
        throw new IndexOutOfRangeException("NetworkMessage GetString() out of range.");
      string retVal = Encoding.UTF8.GetString(_buffer, _position, nBytes);
      _position += nBytes;
      return retVal;
    }

    public ushort GetUInt16()
    {
      return BitConverter.ToUInt16(GetBytes(sizeof(ushort)), 0);
    }

    public short GetInt16()
    {
      return BitConverter.ToInt16(GetBytes(sizeof(short)), 0);
    }

    public int GetInt32()
    {
      return BitConverter.ToInt32(GetBytes(sizeof(int)), 0);
    }

    public long GetInt64()
    {
      return BitConverter.ToInt64(GetBytes(sizeof(long)), 0);
    }

    public float GetFloat()
    {
      return BitConverter.ToSingle(GetBytes(sizeof(float)), 0);
    }

    public bool GetBoolean()
    {
      // sizeof(bool) is 1, and BitConverter.ToBoolean returns true for any non-zero byte.
      return BitConverter.ToBoolean(GetBytes(sizeof(bool)), 0);
    }

    public DateTime GetDateTime()
    {
      // AddDateTime stores Ticks, which carry no Kind bits, so FromBinary gives back the same
      // ticks with Kind Unspecified.
      return DateTime.FromBinary(BitConverter.ToInt64(GetBytes(sizeof(long)), 0));
    }

    public string GetNullableString()
    {
      // A false flag means no length or text follows.
      if (!GetBoolean())
        return null;
      ushort nBytes = GetUInt16();
      if (nBytes > _length - _position)
        throw new IndexOutOfRangeException("NetworkMessage GetNullableString() out of range.");
      string retVal = Encoding.UTF8.GetString(_buffer, _position, nBytes);
      _position += nBytes;
      return retVal;
    }

    #endregion Getters

    #region Setters

    public void AddByte(byte value)
    {
      AddBytes(new byte[] { value });
    }

    public void AddBytes(byte[] value)
    {
      // Grows by doubling until the value fits. From the default 8192 the doublings run 16384,
      // 32768, 65536, 131072; the next one passes MaximumAllowedBufferSize and throws.
      while (value.Length + _length > _bufferSize)
      {
        _bufferSize = 2 * _bufferSize;
        if (_bufferSize > ByteStream.MaximumAllowedBufferSize)
          throw new Exception("NetworkMessage buffer exceeds MaximumAllowedBufferSize.");

        byte[] newBuffer = new byte[_bufferSize];
        // Copies the whole old array into the first half of the doubled one.
        Array.Copy(_buffer, 0, newBuffer, 0, _buffer.Length);
        _buffer = newBuffer;
      }
      // Copies at the cursor, not at Length. A write after reads or JumpBytes lands mid-buffer,
      // and Length grows only if the cursor passes it.
      Array.Copy(value, 0, _buffer, _position, value.Length);
      _position += value.Length;
      if (_position > _length)
        _length = _position;
    }

    //--These are complex adds that use the Add() methods above

    public void AddString(string value)
    {
      // The prefix counts UTF-8 bytes, not characters: "é" takes 2 bytes, so its prefix is 2.
      byte[] bytes = Encoding.UTF8.GetBytes(value);
      AddUInt16((ushort)bytes.Length);
      AddBytes(bytes);
    }

    public void AddUInt16(UInt16 value)
    {
      this.AddBytes(BitConverter.GetBytes(value));
    }

    public void AddInt16(Int16 value)
    {
      this.AddBytes(BitConverter.GetBytes(value));
    }

    public void AddInt32(int value)
    {
      this.AddBytes(BitConverter.GetBytes(value));
    }

    public void AddInt64(long value)
    {
        this.AddBytes(BitConverter.GetBytes(value));
    }

    public void AddFloat(float value)
    {
      this.AddBytes(BitConverter.GetBytes(value));
    }

    public void AddBoolean(bool value)
    {
      this.AddBytes(BitConverter.GetBytes(value));
    }

    public void AddDateTime(DateTime value)
    {
      this.AddBytes(BitConverter.GetBytes(value.Ticks));
    }

    public void AddNullableString(string value)
    {
      // Null and empty both write only a false flag, so an empty string reads back from
      // GetNullableString as null.
      if (String.IsNullOrEmpty(value))
      {
        this.AddBytes(BitConverter.GetBytes(false));
        return;
      }

      this.AddBytes(BitConverter.GetBytes(true));
      byte[] bytes = Encoding.UTF8.GetBytes(value);
      this.AddUInt16((ushort)bytes.Length);
      this.AddBytes(bytes);
    }

    #endregion Setters

    /// <summary>
    /// The layout is an Int32 count followed by each string as AddString writes it;
    /// DeserializeStringList reads it back.
    /// </summary>
    public static byte[] SerializeStringList(List<string> list)
    {
      var sb = new ByteStream();
      sb.AddInt32(list.Count);
      foreach (var str in list)
        sb.AddString(str);
      return sb.ToArray();
    }
    public static List<string> DeserializeStringList(ByteStream bs)
    {
      List<string> retVal = new List<string>();
      // A negative count leaves the list empty because the loop never runs.
      int n = bs.GetInt32();
      for (int i=0; i<n; i++)
        retVal.Add(bs.GetString());
      return retVal;
    }
    public static List<int> DeserializeIntList(ByteStream bs)
    {
      List<int> retVal = new List<int>();
      int n = bs.GetInt32();
      for (int i = 0; i < n; i++)
        retVal.Add(bs.GetInt32());
      return retVal;
    }

    #region Arrays

    public void AddInt32Array(int[] array)
    {
      // A null array is written as length 0, so it reads back as an empty array, not null.
      if (array == null)
        array = new int[0];

      var len = array.Length;

      this.AddInt32(len);

      for (int i = 0; i < len; i++)
      {
        this.AddInt32(array[i]);
      }
    }

    public int[] GetInt32Array()
    {
      int len = GetInt32();
      if (len == 0)
        return new int[0];

      // Integer division checks that the remaining bytes can hold len ints before allocating: with
      // 10 bytes left, len may be at most 2.
      if (len < 0 || len > (_length - _position) / sizeof(int))
        throw new IndexOutOfRangeException("NetworkMessage GetInt32Array() out of range.");

      var array = new int[len];

      for (int i = 0; i < len; i++)
      {
        array[i] = GetInt32();
      }

      return array;
    }

    public void AddFloatArray(float[] array)
    {
      if (array == null)
        array = new float[0];

      var len = array.Length;

      this.AddInt32(len);

      for (int i = 0; i < len; i++)
      {
        this.AddFloat(array[i]);
      }
    }

    public float[] GetFloatArray()
    {
      int len = GetInt32();
      if (len == 0)
        return new float[0];

      // Same bound as GetInt32Array, at four bytes per float.
      if (len < 0 || len > (_length - _position) / sizeof(float))
        throw new IndexOutOfRangeException("NetworkMessage GetFloatArray() out of range.");

      var array = new float[len];

      for (int i = 0; i < len; i++)
      {
        array[i] = GetFloat();
      }

      return array;
    }

    #endregion Arrays
  }
}
