/*
 * Builds outgoing command packets and checks received ones with a 16-bit ones' complement checksum
 * taken over the packet read as 16-bit words. CreatePacket marshals the header twice: first with
 * CheckSum 0 to sum the header words and the arguments, then again with the computed checksum,
 * replacing the header words. ValidateCheckSum accepts a packet when this checksum, recomputed
 * over all its words including the stored checksum, comes out as 0xFFFF.
 */
namespace FenveLia.Processor.Core
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.InteropServices;

  /// <summary>
  /// コマンドユーティリティクラスです。
  /// </summary>
  internal static class CommandUtility
  {
    /// <summary>
    /// ヘッダサイズを取得します。
    /// </summary>
    internal static readonly int HeaderSize = Marshal.SizeOf(typeof(CommandHeader));

    /// <summary>
    /// コマンドパケットを作成します。
    /// </summary>
    /// <param name="commandType">コマンドタイプを指定します。</param>
    /// <param name="arguments">引数を指定します。</param>
    /// <returns>コマンドパケットデータを返します。</returns>
    public static byte[] CreatePacket(CommandType commandType, UInt16[] arguments)
    {
      var list = new List<UInt16>();

      var header = new CommandHeader();
      var commandBuffer = new byte[HeaderSize];

      header.CheckSum = 0;
      header.Version = 2;
      header.Option = 0;
      header.CommandType = commandType;
      if (arguments == null || arguments.Length == 0)
      {
        header.Length = 0;
      }
      else
      {
        header.Length = (UInt16)arguments.Length;
      }

      IntPtr ptr = Marshal.AllocHGlobal(HeaderSize);

      try
      {
        Marshal.StructureToPtr(header, ptr, false);

        Marshal.Copy(ptr, commandBuffer, 0, HeaderSize);
      }
      finally
      {
        Marshal.FreeHGlobal(ptr);
      }

      // The header is read two bytes at a time into words, in the machine's byte order, so it can
      // be summed with the arguments.
      for (int i = 0; i < HeaderSize; i = i + 2)
      {
        list.Add(BitConverter.ToUInt16(commandBuffer, i));
      }

      if (arguments != null && arguments.Length != 0)
      {
        list.AddRange(arguments);
      }

      // The CheckSum field is still 0 here, so its word adds nothing to the sum.
      header.CheckSum = CalcCheckSum(list.ToArray());

      ptr = Marshal.AllocHGlobal(HeaderSize);

      try
      {
        Marshal.StructureToPtr(header, ptr, false);

        Marshal.Copy(ptr, commandBuffer, 0, HeaderSize);
      }
      finally
      {
        Marshal.FreeHGlobal(ptr);
      }

      // Only the first HeaderSize / 2 words are replaced by the re-marshalled header; the argument
      // words after them are kept.
      for (int i = 0; i < HeaderSize; i = i + 2)
      {
        list[i / 2] = BitConverter.ToUInt16(commandBuffer, i);
      }

      // The word list is flattened back into bytes, two per word, giving the packet to send.
      commandBuffer = new byte[list.Count * 2];
      Buffer.BlockCopy(list.ToArray(), 0, commandBuffer, 0, Buffer.ByteLength(list.ToArray()));

      return commandBuffer;
    }

    /// <summary>
    /// チェックサムを計算して返します。
    /// </summary>
    /// <param name="array">バイト列を指定します。</param>
    /// <returns>チェックサムを返します。</returns>
    private static UInt16 CalcCheckSum(UInt16[] array)
    {
      // Summing into 32 bits keeps the carries for the folds below.
      UInt32 tmpCheckSum = array.Aggregate<UInt16, UInt32>(0, (current, item) => (UInt32)(current + item));

      // The fold is done twice because the first can carry again: 0x1FFFF becomes 0xFFFF + 0x1 =
      // 0x10000, then 0x0000 + 0x1 = 0x0001.
      tmpCheckSum = (tmpCheckSum & 0xFFFF) + ((tmpCheckSum >> 16) & 0xFFFF);
      tmpCheckSum = (tmpCheckSum & 0xFFFF) + ((tmpCheckSum >> 16) & 0xFFFF);
      var checkSum = (UInt16)~tmpCheckSum;

      // A zero result is stored as 0xFFFF, which is also zero in ones' complement.
      if (checkSum == 0)
      {
        checkSum = 0xFFFF;
      }

      return checkSum;
    }

    /// <summary>
    /// 受信データのチェックサムを検証します。
    /// </summary>
    /// <param name="array">バイト列を指定します。</param>
    /// <returns>受信データに問題がない場合True。</returns>
    public static bool ValidateCheckSum(UInt16[] array)
    {
      var checkSum = CalcCheckSum(array);
      return (checkSum == 0xFFFF);
    }

    /// <summary>
    /// バイト列をコマンドヘッダにキャストして返します。
    /// </summary>
    /// <param name="array">バイト列を指定します。</param>
    /// <param name="startIndex">配列内の開始インデックスを指定します。</param>
    /// <returns>コマンドヘッダを返します。</returns>
    public static CommandHeader Bytes2Header(byte[] array, int startIndex)
    {
      // Command's constructor catches this exception and turns it into an ExceptionCommand.
      if (array.Length < HeaderSize)
      {
        throw new IndexOutOfRangeException();
      }

      CommandHeader ret;
      IntPtr ptr = Marshal.AllocHGlobal(HeaderSize);

      try
      {
        Marshal.Copy(array, startIndex, ptr, HeaderSize);
        ret = (CommandHeader)Marshal.PtrToStructure(ptr, typeof(CommandHeader));
      }
      finally
      {
        Marshal.FreeHGlobal(ptr);
      }

      return ret;
    }
  }
}
