/*
 * Reads and writes slide archives, which are zip files of the SlideFolder directory, and compares
 * archive contents by a digest. DecompressFile extracts an archive into a fresh temporary folder,
 * sorts its files by relative path into images, head files and other data, then deletes the folder
 * again. CompressAutoSave zips SlideFolder over an existing file. CompareSlide takes the three
 * parts such a read produces and reports whether their contents hash the same.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ValbeRa
{
    /// <summary>
    /// A file of a slide archive: its path inside the archive and its bytes.
    /// </summary>
    public class CSlideHead
    {
        public string Name;
        public byte[] Data;
    }

    /// <summary>
    /// The content of a slide archive (.lsf/.asave, a zip of SlideFolder): the head files
    /// (named HeadFileName), the other non-image files, the images and the archive's path.
    /// </summary>
    public class CSlide
    {
        public CSlideHead[] cHead;
        public Dictionary<string, byte[]> CSlideData;
        public Dictionary<string, Image> haImg;
        public string HeadFullFileName;
    }

    public class SlideLogic
    {
        public enum CompareResult
        {
            sameHash,
            differentHash
        }

        /// <summary>
        /// Images are compared by their PNG re-encoding, not by the bytes stored in the archive.
        /// </summary>
        public CompareResult CompareSlide(CSlideHead[] head1, Dictionary<string, byte[]> data1, Dictionary<string, Image> img1,
                                          CSlideHead[] head2, Dictionary<string, byte[]> data2, Dictionary<string, Image> img2)
        {
            return Hash(head1, data1, img1) == Hash(head2, data2, img2) ? CompareResult.sameHash : CompareResult.differentHash;
        }

        /// <summary>
        /// Writes heads, then data, then images into one stream and returns the Base64 MD5 of it.
        /// Heads keep their array order, while both dictionaries are sorted by key, so insertion
        /// order does not matter. A null argument counts as empty.
        /// </summary>
        private static string Hash(CSlideHead[] head, Dictionary<string, byte[]> data, Dictionary<string, Image> img)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                foreach (CSlideHead h in head ?? new CSlideHead[0])
                    Schreibe(ms, h.Name, h.Data);
                foreach (var d in (data ?? new Dictionary<string, byte[]>()).OrderBy(d => d.Key))
                    Schreibe(ms, d.Key, d.Value);
                foreach (var i in (img ?? new Dictionary<string, Image>()).OrderBy(i => i.Key))
                {
                    // An image entry gets a zero length header, followed by its PNG encoding.
                    Schreibe(ms, i.Key, new byte[0]);
                    i.Value.Save(ms, ImageFormat.Png);
                }
                using (MD5 md5 = MD5.Create())
                    return Convert.ToBase64String(md5.ComputeHash(ms.ToArray()));
            }
        }

        /// <summary>
        /// Writes the name, a NUL, the byte count as decimal text and another NUL, then the bytes;
        /// for "a.txt" with 3 bytes that is "a.txt\0" "3\0" and the 3 bytes. The count keeps
        /// different splits of the same bytes between entries from hashing alike.
        /// </summary>
        private static void Schreibe(Stream s, string name, byte[] data)
        {
            byte[] b = Encoding.UTF8.GetBytes(name + "\0" + data.Length + "\0");
            s.Write(b, 0, b.Length);
            s.Write(data, 0, data.Length);
        }
    }

    public static partial class AutoSaveLogic
    {
        public const string extLSF = ".lsf";
        public const string extASave = ".asave";
        public static string SlideFolder = Path.Combine(Application.StartupPath, "slides");
        public static string HeadFileName = "head.xml";

        /// <summary>
        /// Reads a slide archive: images into haImg, head files into cHead, all other files into CSlideData.
        /// </summary>
        public static void DecompressFile(string fileName, out CSlideHead[] cHead, out CSlide slide, out Dictionary<string, Image> haImg)
        {
            List<CSlideHead> heads = new List<CSlideHead>();
            slide = new CSlide { HeadFullFileName = fileName, CSlideData = new Dictionary<string, byte[]>() };
            haImg = new Dictionary<string, Image>();
            // A GUID-named folder keeps two extractions running at the same time apart.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            ZipFile.ExtractToDirectory(fileName, folder);
            try
            {
                // Sorted paths give cHead a stable order, which Hash needs because it does not
                // sort heads.
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f))
                {
                    // The path relative to the extraction folder, for example sub\a.png, which
                    // becomes the dictionary key.
                    string name = file.Substring(folder.Length + 1);
                    byte[] data = File.ReadAllBytes(file);
                    // The extension test ignores case; the image is decoded from a memory copy of
                    // the bytes, so the temporary file can still be deleted.
                    if (new[] { ".bmp", ".gif", ".jpg", ".jpeg", ".png" }.Contains(Path.GetExtension(file).ToLower()))
                        haImg[name] = Image.FromStream(new MemoryStream(data));
                    else if (Path.GetFileName(file) == HeadFileName)
                        heads.Add(new CSlideHead { Name = name, Data = data });
                    else
                        slide.CSlideData[name] = data;
                }
            }
            finally
            {
                // The temporary folder is removed even when reading a file fails.
                Directory.Delete(folder, true);
            }
            // cHead and slide.cHead refer to the same array.
            slide.cHead = cHead = heads.ToArray();
            slide.haImg = haImg;
        }

        /// <summary>
        /// Writes SlideFolder as a zip archive to fileName, replacing an older one.
        /// </summary>
        public static void CompressAutoSave(string fileName, out string folder_FName, out string slideFolder, out string currentHeadLSFName)
        {
            // File.Delete does nothing when the file is missing, and CreateFromDirectory fails on
            // an existing target, so this order works for the first save as well as for later
            // ones.
            File.Delete(fileName);
            ZipFile.CreateFromDirectory(SlideFolder, fileName);
            folder_FName = fileName;
            slideFolder = SlideFolder;
            currentHeadLSFName = HeadFileName;
        }
    }
}
