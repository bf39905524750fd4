/*
 * Compresses a file to gzip beside the original, or decompresses a .gz file next to itself, by
 * streaming through GZipStream. Compress replaces the file's last extension with ".gz" and skips
 * hidden files and files already ending in ".gz", writing nothing for them. Decompress drops the
 * last extension to name its output, writes the inflated bytes there, and returns that path. Both
 * report progress to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace grapher
{
    public static class Gzip
    {
        public static void Compress(FileInfo fi)
        {
            using (FileStream inFile = fi.OpenRead())
            {
                // Both conditions must hold: a hidden source or a ".gz" source produces no output
                // file.
                if ((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & fi.Extension != ".gz")
                {
                    // Replaces the extension, such as ".txt", with ".gz".
                    using (FileStream outFile = File.Create(fi.FullName.Remove(fi.FullName.Length - fi.Extension.Length) + ".gz"))
                    {
                        // leaveOpen is true, so outFile stays open after the gzip stream is
                        // disposed and flushed, and its final length can still be read below.
                        using (GZipStream Compress = new GZipStream(outFile, CompressionMode.Compress, true))
                        {
                            inFile.CopyTo(Compress);
                        }

                        // Reads outFile.Length once the GZipStream has written all of its output.
                        Console.WriteLine("Compressed {0} from {1} to {2} bytes.", fi.Name, fi.Length.ToString(), outFile.Length.ToString());
                    }
                }

            }
        }

        public static string Decompress(FileInfo fileToDecompress)
        {
            string newName;
            using (FileStream inFile = fileToDecompress.OpenRead())
            {
                var name = fileToDecompress.FullName;


                // "data.txt.gz" becomes "data.txt". File.Create overwrites any existing file of
                // that name.
                newName = name.Remove(name.Length - fileToDecompress.Extension.Length);

                using (FileStream outFile = File.Create(newName))
                {
                    using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress))
                    {
                        Decompress.CopyTo(outFile);

                        Console.WriteLine("Decompressed: {0}", fileToDecompress.Name);
                    }
                }
            }

            return newName;
        }
    }
}
