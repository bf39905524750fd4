/*
 * Writes two word index files and checks that NgramIndexStream returns, for a given year, each
 * document's start positions for a single word, or for a phrase whose words sit at consecutive
 * positions. Years are read in increasing order from one stream, and years that are asked past are
 * skipped.
 */
using System.Collections.Generic;
using Xunit;

namespace grapher.Tests
{
    public class NgramIndexStreamTests
    {
        [Fact]
        public void ReadIndicesGivesTheStartsWhereAllWordsLineUp()
        {
            using (var folder = new TestFolder())
            {
                folder.Write("of_idx.txt", "\n*1800-0\n4 10\n*1800-1\n1\n*1801-1\n2 5\n");
                folder.Write("liberty_idx.txt", "\n*1800-0\n5 20\n*1800-2\n7\n*1801-1\n3 9\n*1802-3\n6\n");

                // For liberty, 1800 has documents 0 and 2, and 1801 has document 1.
                var word = new NgramIndexStream("liberty", folder.Dir);
                Assert.Equal(new Dictionary<int, HashSet<long>> { [0] = new HashSet<long> { 5, 20 }, [2] = new HashSet<long> { 7 } }, word.ReadIndices(1800));
                Assert.Equal(new Dictionary<int, HashSet<long>> { [1] = new HashSet<long> { 3, 9 } }, word.ReadIndices(1801));
                word.Close();

                var skipping = new NgramIndexStream("liberty", folder.Dir);
                skipping.ReadIndices(1800);
                // Asking for 1802 straight after 1800 passes over 1801's entry.
                Assert.Equal(new Dictionary<int, HashSet<long>> { [3] = new HashSet<long> { 6 } }, skipping.ReadIndices(1802));
                skipping.Close();

                // Extra spaces are ignored, and the two words give Order 2.
                var ngram = new NgramIndexStream(" of  liberty ", folder.Dir);
                Assert.Equal(2, ngram.Order);
                // In document 0, "of" is at 4 and 10 and "liberty" at 5 and 20, so only 4 has
                // "liberty" at the next position; documents 1 and 2 hold only one of the two
                // words.
                Assert.Equal(new Dictionary<int, HashSet<long>> { [0] = new HashSet<long> { 4 } }, ngram.ReadIndices(1800));
                // In 1801 document 1, "of" at 2 is followed by "liberty" at 3, while "of" at 5 has
                // no "liberty" at 6.
                Assert.Equal(new Dictionary<int, HashSet<long>> { [1] = new HashSet<long> { 2 } }, ngram.ReadIndices(1801));
                ngram.Close();
            }
        }
    }
}
