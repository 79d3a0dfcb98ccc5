/*
 * Parses a received byte buffer into a fixed-size header and an array of 16-bit arguments, reading
 * the header through CommandUtility.Bytes2Header. A buffer too short for the header, or for the
 * argument count the header declares, produces a command of type ExceptionCommand rather than an
 * exception.
 */
namespace FenveLia.Processor.Core
{
  using System;
  using System.Linq;

  /// <summary>
  /// コマンドデータをあらわします。
  /// </summary>
  internal class Command
  {
    /// <summary>
    /// 可変長引数を取得します。
    /// </summary>
    public readonly short[] Body;

    /// <summary>
    /// 固定長コマンドデータを取得します。
    /// </summary>
    public CommandHeader Header;

    /// <summary>
    /// 新しくインスタンスを生成します。
    /// </summary>
    /// <param name="buffer">コマンドデータバッファを指定します。</param>
    public Command(byte[] buffer)
    {
      try
      {
        this.Header = CommandUtility.Bytes2Header(buffer, 0);
        if (this.Header.Length > 0)
        {
          var args = buffer.Skip(CommandUtility.HeaderSize).ToArray();
          this.Body = new short[this.Header.Length];
          // Header.Length counts 16-bit arguments, so a Length of 3 needs 6 bytes after the
          // header; with fewer, Body is left null.
          if (args.Length < this.Header.Length * 2)
          {
            this.Header.CommandType = CommandType.ExceptionCommand;
            this.Body = null;
          }
          else
          {
            Buffer.BlockCopy(args, 0, this.Body, 0, this.Header.Length * 2);
          }
        }
      }
      catch (IndexOutOfRangeException)
      {
        // Bytes2Header throws this when the buffer is shorter than HeaderSize, so only CommandType
        // is set here.
        this.Header = new CommandHeader()
        {
          CommandType = CommandType.ExceptionCommand
        };
      }
    }
  }
}
