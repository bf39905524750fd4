/*
 * Builds a corpus catalogue and its frequency files in a fresh working folder, then loads them
 * through SLCorporaManager with a LoadingForm as the progress display. The first test checks the
 * corpus list, the merged super-lexicon, frequency IDs, web paths, vocabularies and window sizes
 * that come out. The theory feeds a single bad catalogue line and checks the exact message of the
 * exception it raises.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using sharedlexis;
using Xunit;

namespace grapher.Tests
{
    public class CorpusCatalogueTests
    {
        /// <summary>
        /// The manager finds this name in the folder; after the header line, each line gives name,
        /// minFreq and N, then y/n flags and an optional slash-separated size list, and a leading ~
        /// marks a subcorpus of the supercorpus whose name follows it.
        /// </summary>
        const string Catalogue = "grapher web corpus details.ini";

        static SLCorporaManager Load(TestFolder folder, LoadingForm loadingForm) =>
            new SLCorporaManager(loadingForm, folder.Dir);

        [Fact]
        public void CatalogueLoadsCorporaSupercorpusAndSubcorpora()
        {
            using (var folder = new TestFolder())
            using (var loadingForm = new LoadingForm())
            {
                // Big's own line gives N as 0, its subcorpora give 300 and 700, and ~Big B sets
                // the third flag and lists sizes 5/10.
                folder.Write(Catalogue, "# name,minFreq,N,onWeb,gzipped,slidingWindow,isSupercorpus,sizes\n\nPlain,5,1000\nBig,2,0,y,n,n,y\n~Big A,2,300,y,n,n,n\n~Big B,2,700,y,n,y,n,5/10\nSmall,1,0,n,n,n,y\n");
                // "rare" has a count of 1, below Big's minFreq of 2, so the asserts expect it to
                // be dropped.
                folder.Write("Big_freqs.txt", "the\t50\nof\t30\nrare\t1\nand\t20\n");
                folder.Write("Big_rare_freqs.txt", "zyx\t1\nqua\t1\n");
                folder.Write("Small_freqs.txt", "b\t2\na\t1\n");
                // The form is shown so the label text it is left with can be read after loading.
                loadingForm.Show();

                var manager = Load(folder, loadingForm);

                // Subcorpora are expected ahead of the main corpora, and the label should stop at
                // the last catalogue line, Small.
                Assert.Equal(new[] { "~Big A", "~Big B", "Big", "Plain", "Small" }, manager.CorpusList.Select(x => x.Name));
                Assert.Equal("Loading Small...", loadingForm.Controls.Find("loadingLabel", true).Single().Text);

                manager.SetCurrentCorpus("Big", 1, 0);
                // 1000 is 300 + 700 from the two subcorpora, although Big's own line gives 0.
                Assert.Equal(1000, manager.GetCurrentCorpus().N);
                // One word-tab-count line per word, in alphabetical order, with "rare" left out.
                Assert.Equal("and\t20" + Environment.NewLine + "of\t30" + Environment.NewLine + "the\t50" + Environment.NewLine, manager.SuperLexiconForDisplay);

                SLCorpus big = manager.GetCorpus("Big"), subcorpus = manager.GetCorpus("~Big A");
                // "of" is second by count after "the", so it gets 000001; words from the rare file
                // get a leading minus, and "rare" gets null.
                Assert.Equal("000001", big.GetFrequencyIDOf("of"));
                Assert.Equal("-000101", big.GetFrequencyIDOf("qua"));
                Assert.Null(big.GetFrequencyIDOf("rare"));
                // The subcorpus gives "and" the same ID as Big, third by Big's counts.
                Assert.Equal("000002", subcorpus.GetFrequencyIDOf("and"));
                // The corpus name is lowercased and the subcorpus letter is joined with a dot,
                // followed by ".clean".
                Assert.Equal(SLCorpus.WWWRoot + "big/big.A.clean/", subcorpus.GetWWWDir());
                // The subcorpus vocabulary follows Big's counts in descending order, while Small's
                // comes out a, b although its file lists b first.
                Assert.Equal(new[] { "the", "of", "and" }, subcorpus.GetVocab());
                Assert.Equal(new[] { "a", "b" }, manager.GetCorpus("Small").GetVocab());
                Assert.Equal(new[] { 5, 10 }, manager.GetCorpus("~Big B").Distances);
            }
        }

        /// <summary>
        /// Assert.Throws matches only the exact Exception type, so a derived exception would fail
        /// these cases.
        /// </summary>
        [Theory]
        [InlineData("~Big A,2,300\nBig,2,0,y,n,n,y\n", "No supercorpus by that name. Make sure supercorpora lines appear before subcorpus lines in ini file")]
        [InlineData("Plain,5,1000,yes\n", "Invalid value passed to ParseYNAsBoolean!")]
        public void BadCatalogueLinesThrow(string catalogue, string message)
        {
            using (var folder = new TestFolder())
            using (var loadingForm = new LoadingForm())
            {
                folder.Write(Catalogue, catalogue);
                // An empty frequency file for Big means the failure can only come from the
                // catalogue line itself.
                folder.Write("Big_freqs.txt", "");

                Assert.Equal(message, Assert.Throws<Exception>(() => Load(folder, loadingForm)).Message);
            }
        }
    }
}
