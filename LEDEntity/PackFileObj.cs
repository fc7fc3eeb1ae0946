/*
 * Saves a file into a stream as an 8-byte length prefix followed by its raw bytes, and reads one
 * such record back into a new temporary file. PackFile reads from the current path. UnPackFile
 * first replaces that path with a newly generated temp path, so afterwards Path names the
 * extracted copy.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using LEDTools;
using System.Runtime.InteropServices;

namespace LEDEntity
{
    class PackFileObj : IPackFile
    {
        string path;
        public string Path
        {
            get
            {
                return this.path;
            }
        }

        public PackFileObj(string fullPath)
        {
            this.path = fullPath;
        }
        #region IPackFile 成员

        public void PackFile(Stream destStream)
        {
            using (FileStream srcStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                FileInfo info = new FileInfo(path);
                long len = info.Length;
                byte[] lenByteArr = BitConverter.GetBytes(len);
                
                // The byte count is 8 × Marshal.SizeOf(byte) = 8, so exactly the eight
                // BitConverter bytes are written, in the platform's byte order, which UnPackFile
                // reads back with ToInt64.
                destStream.Write(lenByteArr, 0, lenByteArr.Length * Marshal.SizeOf(lenByteArr[0]));
                srcStream.CopyTo(destStream);
            }
        }

        public void UnPackFile(Stream sourceStream)
        {
            string newFileName = Tools.GenerateNewFileName();

            path = Tools.GetTempFileFullPath(newFileName);

            using (FileStream destStream = new FileStream(path, FileMode.Create))
            {
                byte[] lenByteArr = new byte[sizeof(long)];
                sourceStream.Read(lenByteArr, 0, lenByteArr.Length);

                long len = BitConverter.ToInt64(lenByteArr, 0);
                // Rejects a negative length and, on seekable streams, a length beyond the bytes
                // left; e.g. Position 100, Length 150, len 60 throws.
                if (len < 0 || (sourceStream.CanSeek && len > sourceStream.Length - sourceStream.Position))
                {
                    throw new InvalidDataException();
                }

                // The buffer is capped at 81920 bytes; len 200000 copies in at least three reads
                // (81920, 81920, 36160), while len 10 allocates only 10.
                byte[] temp = new byte[(int)Math.Min(len, 81920L)];
                long remaining = len;
                while (remaining > 0)
                {
                    int read = sourceStream.Read(temp, 0, (int)Math.Min(remaining, (long)temp.Length));
                    // A stream that ends early stops the copy without error, leaving the file
                    // shorter than len.
                    if (read <= 0)
                    {
                        break;
                    }
                    destStream.Write(temp, 0, read);
                    remaining -= read;
                }
            }
        }

        #endregion
    }
}
