/*
 * Frames one XML document per write so the reader knows where it ends on a byte stream; both pipe
 * classes and the host use it for every request and reply. Write sends a 4-byte length and the
 * bytes in one call, then flushes. Read takes exactly that many bytes back.
 */
using System;
using System.IO;
using System.Text;

namespace DRASAFEN.NamedPipes
{
  /// <summary>
  /// One document on a pipe: its UTF-8 byte length as a 4-byte little-endian integer, then the
  /// bytes.
  /// </summary>
  public static class PipeFrame
  {
    public static void Write(Stream stream, string xml)
    {
      byte[] data = Encoding.UTF8.GetBytes(xml);
      byte[] frame = new byte[4 + data.Length];
      BitConverter.GetBytes(data.Length).CopyTo(frame, 0);
      // On a big-endian machine the prefix is reversed so it is always little-endian; a length of
      // 300 goes out as 2C 01 00 00.
      if (!BitConverter.IsLittleEndian)
        Array.Reverse(frame, 0, 4);
      data.CopyTo(frame, 4);
      stream.Write(frame, 0, frame.Length);
      stream.Flush();
    }

    public static string Read(Stream stream)
    {
      byte[] lengthBytes = ReadBytes(stream, 4);
      if (!BitConverter.IsLittleEndian)
        Array.Reverse(lengthBytes);
      // A length of 0 reads no bytes and gives an empty string.
      return Encoding.UTF8.GetString(ReadBytes(stream, BitConverter.ToInt32(lengthBytes, 0)));
    }

    private static byte[] ReadBytes(Stream stream, int count)
    {
      byte[] data = new byte[count];
      int done = 0;
      while (done < count)
      {
        // Read can return fewer bytes than asked, so this loops until count is reached; a result
        // of 0 means the other end closed.
        int read = stream.Read(data, done, count - done);
        if (read <= 0)
          throw new EndOfStreamException("The pipe closed in the middle of a document.");
        done += read;
      }
      return data;
    }
  }
}
