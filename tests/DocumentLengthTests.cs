/*
 * Writes small yearly text files, runs DocumentLengthDeterminer to produce a per-document length
 * file for each year under dependencies/, and checks how IndexedDocumentLengths sums those lengths
 * into N, with and without excluded words. A theory checks that SanityCheck flags an index
 * position that lies past its document's end. A third test round-trips text through two gzip
 * helpers that name their files differently. Everything runs in a TestFolder because both the
 * length files and the index directory are resolved against the working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace grapher.Tests
{
    public class DocumentLengthTests
    {
        const string IndexDir = "dependencies/ECCO Downloaded index files/";

        static void WriteLengths(TestFolder folder)
        {
            // Each line is one document: 1800 has documents of 6, 2 and 4 words, and 1801 has
            // documents of 3 and 5.
            folder.Write("texts/1800.txt", "a b c d e f\na b\na b c d\n");
            folder.Write("texts/1801.txt", "x y z\np q r s t\n");
            DocumentLengthDeterminer.DetermineDocumentLengths("ECCO", "texts/", 1800, 1801);
        }

        [Fact]
        public void LengthsAreWrittenAndSummedIntoN()
        {
            using (var folder = new TestFolder())
            {
                WriteLengths(folder);
                Assert.Equal(new[] { "6", "2", "4" }, File.ReadAllLines("dependencies/ECCO Document Lengths/1800.txt"));
                // Each "*year-doc" header is followed by the positions of the word in that
                // document, so "government" occurs in 1800-0 and 1801-1.
                folder.Write(IndexDir + "government_idx.txt", "\n*1800-0\n1 5\n*1801-1\n0 4\n");

                var lengths = new IndexedDocumentLengths("ECCO");
                HashSet<string> disallowed;
                // 20 is 6+2+4 from 1800 plus 3+5 from 1801; setting the flag to true gives 15
                // instead.
                Assert.Equal(20, lengths.ComputeN(1800, 1801, false, 4, 0, new string[0], IndexDir, out disallowed));
                Assert.Equal(15, lengths.ComputeN(1800, 1801, true, 4, 0, new string[0], IndexDir, out disallowed));
                // Excluding "government" removes 1800-0 (6 words) and 1801-1 (5 words), which
                // leaves 2+4+3 = 9, and the out set names those two documents.
                Assert.Equal(9, lengths.ComputeN(1800, 1801, false, 4, 0, new[] { "government" }, IndexDir, out disallowed));
                Assert.Equal(new HashSet<string> { "1800-0", "1801-1" }, disallowed);
                // A range covering only 1800 gives 6+2+4 = 12.
                Assert.Equal(12, lengths.ComputeN(1800, 1800, false, 4, 0, new string[0], IndexDir, out disallowed));
            }
        }

        [Theory]
        [InlineData("1 5", "All ok!")]
        [InlineData("1 6", "Something's wrong")]
        public void SanityCheckComparesPositionsWithLengths(string positions, string expected)
        {
            using (var folder = new TestFolder())
            {
                WriteLengths(folder);
                // Document 1800-0 has 6 words, so positions 0 to 5 fit and "1 6" points one past
                // its end.
                folder.Write(IndexDir + "government_idx.txt", "\n*1800-0\n" + positions + "\n*1801-1\n0 4\n");
                var output = new StringWriter();
                TextWriter console = Console.Out;
                // SanityCheck reports on the console, so output is captured here and restored in
                // finally so that a failure cannot leave later tests writing into this buffer.
                Console.SetOut(output);
                try
                {
                    DocumentLengthDeterminer.SanityCheck();
                }
                finally
                {
                    Console.SetOut(console);
                }
                Assert.Equal(expected, output.ToString().Split('\n')[0].Trim());
            }
        }

        [Fact]
        public void CompressedFilesDecompressToTheOriginalBytes()
        {
            using (var folder = new TestFolder())
            {
                string text = "*1800-0\n1 5\n";
                folder.Write("a.txt", text);
                // Gzip replaces the extension, writing a.gz, and decompressing returns the full
                // path without any extension.
                Gzip.Compress(new FileInfo("a.txt"));
                Assert.Equal(folder.Dir + "a", Gzip.Decompress(new FileInfo("a.gz")));
                Assert.Equal(text, File.ReadAllText("a"));

                folder.Write("b.txt", text);
                // This helper appends .gz and strips it again; deleting b.txt first proves that
                // decompression recreates the file.
                DocumentLengthDeterminer.Compress(new FileInfo("b.txt"));
                File.Delete("b.txt");
                Assert.Equal(folder.Dir + "b.txt", DocumentLengthDeterminer.Decompress(new FileInfo("b.txt.gz")));
                Assert.Equal(text, File.ReadAllText("b.txt"));

                // Compressing a file that already ends in .gz should not produce a .gz.gz file.
                DocumentLengthDeterminer.Compress(new FileInfo("b.txt.gz"));
                Assert.False(File.Exists("b.txt.gz.gz"));
            }
        }
    }
}
