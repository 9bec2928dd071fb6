// Stand-in for Managed DirectX AudioVideoPlayback's Video (assembly Microsoft.DirectX.AudioVideoPlayback): plays
// nothing; FromFile only reads the length of an AVI from its main header (avih), other formats throw.
using System;
using System.IO;
using System.Text;

namespace Microsoft.DirectX.AudioVideoPlayback
{
    public class Video : IDisposable
    {
        public double Duration { get; private set; }

        /// <summary>
        /// Here FromFile plays nothing and opens only AVI files, reading Duration in seconds from
        /// the main header. The library's Video opens any format DirectShow can render.
        /// </summary>
        public static Video FromFile(string fileName)
        {
            using (var r = new BinaryReader(File.OpenRead(fileName), Encoding.ASCII))
            {
                if (new string(r.ReadChars(4)) != "RIFF" || r.ReadInt32() == 0 || new string(r.ReadChars(4)) != "AVI ")
                    throw new NotSupportedException("Only AVI files can be read: " + fileName);
                while (r.BaseStream.Position + 8 <= r.BaseStream.Length)
                {
                    string id = new string(r.ReadChars(4));
                    int size = r.ReadInt32();
                    if (id == "LIST") { r.ReadChars(4); continue; }
                    if (id == "avih")
                    {
                        uint microSecPerFrame = r.ReadUInt32();
                        r.ReadBytes(12);
                        return new Video { Duration = microSecPerFrame * (double)r.ReadUInt32() / 1000000.0 };
                    }
                    r.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);
                }
            }
            throw new InvalidDataException("No AVI main header: " + fileName);
        }

        public void Dispose()
        {
        }
    }
}
