/*
 * Loads corpus definitions from a comma-separated ini file in the dependency directory, keeps them
 * by name, and tracks which one is current. Each ini line goes through the factory, which builds a
 * supercorpus, a subcorpus or a normal corpus and then calls Initialize to read that corpus's
 * files. A subcorpus has a tilde name and is attached to a parent that is already loaded. Only
 * supercorpora load word frequency lists, and subcorpora pass vocabulary and frequency IDs on to
 * their parent. A supercorpus can be narrowed to a contiguous range of its subcorpora, and its N
 * is then the sum over that range.
 */
using grapher;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace sharedlexis
{
    public class SLCorporaManager : CorporaManager
    {
        /// <summary>
        /// Window sizes used when an ini line has no eighth column.
        /// </summary>
        internal static int[] DefaultWindowSizes = new int[] { 5, 10, 20, 30, 100 };
        /// <summary>
        /// Set by the constructor; file paths are built by plain concatenation, so it needs its
        /// trailing separator.
        /// </summary>
        internal static string DependencyDir = "";

        public override List<Corpus> CorpusList
        {
            // Returns every loaded corpus, supercorpora and subcorpora alike, sorted by name.
            get { return corpora.OrderBy(x => x.Key).Select(x => (Corpus)x.Value).ToList(); }
        }

        /// <summary>
        /// Lists the filtered frequency list of the current supercorpus, or of the parent when a
        /// subcorpus is current, as word-tab-count lines sorted alphabetically.
        /// </summary>
        public string SuperLexiconForDisplay
        {
            get
            {
                string name = "";
                if (GetCurrentCorpus() is SLSupercorpus)
                    name = currentCorpus.Name;
                else if (GetCurrentCorpus() is SLSubcorpus)
                    name = (GetCurrentCorpus() as SLSubcorpus).Parent.Name;
                else
                    SanityCheck.AssertFailed();

                StringBuilder sb = new StringBuilder();
                foreach (ScoredString sf in corpora[name].GetFrequencyRankedFreqs().OrderBy(x => x.Str))
                    sb.AppendLine(sf.Str + "\t" + sf.Freq);
                return sb.ToString();
            }
        }


        /// <summary>
        /// All corpora by ini name; Dictionary.Add makes a repeated name in the ini file throw.
        /// </summary>
        Dictionary<string, SLCorpus> corpora = new Dictionary<string, SLCorpus>();
        /// <summary>
        /// Supercorpora only, also held in corpora; the factory looks parents up here while later
        /// ini lines load.
        /// </summary>
        Dictionary<string, SLSupercorpus> superCorpora = new Dictionary<string, SLSupercorpus>();
        SLCorpus currentCorpus = null;


        /// <summary>
        /// Each non-blank line not starting with # gives name, minFreq, N, then optional y/n flags
        /// for on-web, gzipped, sliding window and supercorpus, then optional slash-separated
        /// distances; for example Foo,5,1000,y,n,n,y,5/10 makes a supercorpus with windows 5 and
        /// 10.
        /// </summary>
        public SLCorporaManager(LoadingForm loadingForm, string dependencyDir)
        {
            SLCorpusFactory slCorpusFactory = new SLCorpusFactory();

            DependencyDir = dependencyDir;

            using (StreamReader sr = new StreamReader(DependencyDir + "grapher web corpus details.ini"))
            {
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine().Trim();
                    if (line == "")
                        continue;
                    if (line.StartsWith("#"))
                        continue;

                    string[] tokens = line.Split(',');
                    string name = tokens[0];
                    loadingForm.Update("Loading " + name + "...");
                    int minFreq = int.Parse(tokens[1]);
                    long N = long.Parse(tokens[2]);
                    bool onWeb = ParseYNAsBoolean(tokens, 3, false);
                    bool gzipped = ParseYNAsBoolean(tokens, 4, false);
                    bool usesSlidingWindow = ParseYNAsBoolean(tokens, 5, false);
                    bool isSuperCorpus = ParseYNAsBoolean(tokens, 6, false);
                    int[] distances = ParseStringAsIntArray('/', tokens, 7, DefaultWindowSizes);



                    // The factory runs Initialize, which opens the corpus's files, so a missing
                    // required file throws here and aborts the whole load.
                    SLCorpus slCorpus = slCorpusFactory.GetNewCorpus(this, name, minFreq, N, onWeb, gzipped, usesSlidingWindow, isSuperCorpus, distances);
                    // Supercorpora are registered before the next line is read, so later subcorpus
                    // lines can find them.
                    if (isSuperCorpus)
                        superCorpora.Add(name, (SLSupercorpus)slCorpus);
                    corpora.Add(name, slCorpus);
                }
            }
        }

        /// <summary>
        /// A missing column yields the default; any element that does not parse, such as 5/x, turns
        /// the parse error into a generic Exception.
        /// </summary>
        private int[] ParseStringAsIntArray(char delimiter, string[] tokens, int index, int[] defaultValue)
        {
            if (tokens.Length > index)
            {
                try
                {
                    return tokens[index].Split(delimiter).Select(x => int.Parse(x)).ToArray();
                }
                catch
                {
                    throw new Exception("Invalid value passed to ParseStringAsIntArray!");
                }
            }
            else
                return defaultValue;
        }

        /// <summary>
        /// Accepts y or n in any case; a missing column yields the default and any other text
        /// throws.
        /// </summary>
        private bool ParseYNAsBoolean(string[] tokens, int index, bool defaultValue)
        {
            if (tokens.Length > index)
            {
                switch (tokens[index].ToLower())
                {
                    case "y":
                        return true;
                    case "n":
                        return false;
                    default:
                        throw new Exception("Invalid value passed to ParseYNAsBoolean!");
                }
            }
            else
                return defaultValue;
        }

        /// <summary>
        /// Throws rather than returning null when the parent has not been loaded yet.
        /// </summary>
        public SLSupercorpus GetSupercorpus(string name)
        {
            if (!superCorpora.ContainsKey(name))
                throw new Exception("No supercorpus by that name. Make sure supercorpora lines appear before subcorpus lines in ini file");
            return superCorpora[name];
        }

        public bool ContainsSupercorpus(string name)
        {
            return superCorpora.ContainsKey(name);
        }

        /// <summary>
        /// Selects any corpus by name; a subcorpus triggers the assertion dialog but is still made
        /// current. An unknown name throws KeyNotFoundException.
        /// </summary>
        public void SetCurrentCorpus(string name)
        {
            currentCorpus = corpora[name];
            if (currentCorpus is SLSubcorpus)
                SanityCheck.AssertFailed();
        }

        /// <summary>
        /// Makes a supercorpus current and narrows it to an inclusive subcorpus range; the cast
        /// throws if the name is not a supercorpus.
        /// </summary>
        internal void SetCurrentCorpus(string supercorpusName, int startIndex, int endIndex)
        {
            currentCorpus = corpora[supercorpusName];
            ((SLSupercorpus)currentCorpus).SetBounds(startIndex, endIndex);
        }

        public SLCorpus GetCurrentCorpus()
        {
            return currentCorpus;
        }

        public SLCorpus GetCorpus(string corpusName)
        {
            return corpora[corpusName];
        }
    }

    /// <summary>
    /// Base corpus holding the ini settings plus the frequency and document-length lists that
    /// Initialize reads once.
    /// </summary>
    public class SLCorpus : Corpus
    {
        long _n;

        public int MinFreq { get; private set; }
        public virtual long N
        {
            get { return _n; }
            private set { _n = value; }
        }
        public bool OnWeb { get; private set; }
        public bool Gzipped { get; private set; }
        public bool UsesSlidingWindow { get; private set; }
        public int[] Distances { get; private set; }

        public SLCorporaManager corpora = null;
        /// <summary>
        /// Rank order as read from the frequency file, filtered by MinFreq; filled only for
        /// supercorpora.
        /// </summary>
        List<ScoredString> FrequencyRankedFreqs = new List<ScoredString>();
        /// <summary>
        /// Unfiltered entries from an optional file; also filled only for supercorpora.
        /// </summary>
        List<ScoredString> ExtraFreqs = new List<ScoredString>();
        List<int> DocumentLengths = new List<int>();

        public SLCorpus() { }

        /// <summary>
        /// Must run once after construction; the factory calls it. Only supercorpora read frequency
        /// files, while every kind reads the optional document-lengths file through its overridable
        /// path.
        /// </summary>
        public void Initialize(SLCorporaManager corpora, string name, int minFreq, long N, bool onWeb, bool gzipped, bool usesSlidingWindow, int[] distances)
        {
            this.corpora = corpora;
            this.Name = name;
            this.MinFreq = minFreq;
            this.N = N;
            this.OnWeb = onWeb;
            this.Gzipped = gzipped;
            this.UsesSlidingWindow = usesSlidingWindow;
            this.Distances = distances;

            // Subcorpora skip this, leaving both lists empty and relying on the parent for
            // vocabulary and IDs.
            if (this is SLSupercorpus)
            {
                string freqsFile = GetFrequencyFile(name);
                using (StreamReader sr = new StreamReader(freqsFile))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine().Trim();
                        if (line == "")
                            continue;

                        string[] tokens = line.Split('\t');
                        // Counts are parsed as int, so a count above int.MaxValue throws
                        // OverflowException; a line without a tab throws IndexOutOfRangeException.
                        int frequency = int.Parse(tokens[1]);
                        // Example: with MinFreq 5, a word with count 4 is dropped.
                        if (frequency >= MinFreq)
                            FrequencyRankedFreqs.Add(new ScoredString(tokens[0], frequency));
                    }
                }

                string extraFreqsFile = GetExtraFrequencyFile(name);
                // Unlike the main frequency file, this one may be absent.
                if (File.Exists(extraFreqsFile))
                {
                    using (StreamReader sr = new StreamReader(extraFreqsFile))
                    {
                        while (!sr.EndOfStream)
                        {
                            string line = sr.ReadLine().Trim();
                            if (line == "")
                                continue;

                            string[] tokens = line.Split('\t');
                            int frequency = int.Parse(tokens[1]);
                            ExtraFreqs.Add(new ScoredString(tokens[0], frequency));
                        }
                    }
                }
            }

            string docLengthsFile = GetDocumentLengthsFile(name);
            if (File.Exists(docLengthsFile))
            {
                using (StreamReader sr = new StreamReader(docLengthsFile))
                {
                    while (!sr.EndOfStream)
                    {
                        // Blank lines are not skipped here, so every line must parse as an int.
                        string line = sr.ReadLine();
                        DocumentLengths.Add(int.Parse(line));
                    }
                }
            }
        }

        public override bool SupportsPosTaggedSearches()
        {
            return false;
        }



        internal virtual SortedDictionary<string, long> GetFreqsAsSortedDictionary()
        {
            SortedDictionary<string, long> res = new SortedDictionary<string, long>();
            // SortedDictionary.Add throws ArgumentException if the frequency file lists a word
            // twice.
            foreach (ScoredString e in FrequencyRankedFreqs)
            {
                res.Add(e.Str, e.Freq);
            }
            return res;
        }
        internal virtual SortedDictionary<string, long> GetExtraFreqsAsSortedDictionary()
        {
            SortedDictionary<string, long> res = new SortedDictionary<string, long>();
            foreach (ScoredString e in ExtraFreqs)
            {
                res.Add(e.Str, e.Freq);
            }
            return res;
        }
        /// <summary>
        /// Returns fresh ScoredString copies so callers cannot change the stored list.
        /// </summary>
        public override List<ScoredString> GetFrequencyRankedFreqs()
        {
            return FrequencyRankedFreqs.Select(x => new ScoredString(x.Str, x.Freq)).ToList();
        }
        public List<ScoredString> GetExtraFreqs()
        {
            return ExtraFreqs.Select(x => new ScoredString(x.Str, x.Freq)).ToList();
        }

        /// <summary>
        /// Name plus _freqs.txt under DependencyDir; subcorpora override all three paths.
        /// </summary>
        internal virtual string GetFrequencyFile(string name)
        {
            return SLCorporaManager.DependencyDir + name + "_freqs.txt";
        }
        internal virtual string GetExtraFrequencyFile(string name)
        {
            return SLCorporaManager.DependencyDir + name + "_rare_freqs.txt";
        }
        internal virtual string GetDocumentLengthsFile(string name)
        {
            return SLCorporaManager.DependencyDir + name + " Document Lengths.txt";
        }

        public static string WWWRoot = "http://corpora-host.example/corpora/";
        public virtual string GetWWWDir()
        {
            // Lowercases the name and appends a slash to WWWRoot.
            return WWWRoot + this.Name.ToLower() + "/";
        }

        /// <summary>
        /// Both lookups scan linearly. A word at rank index 42 gives 000042, and one found only in
        /// ExtraFreqs at index 3 gives -000103. Unknown words give null.
        /// </summary>
        public virtual string GetFrequencyIDOf(string word)
        {
            if (FrequencyRankedFreqs.Exists(x => x.Str == word))
                return FrequencyRankedFreqs.FindIndex(x => x.Str == word).ToString("D6");
            else if (ExtraFreqs.Exists(x => x.Str == word))
                return "-" + (ExtraFreqs.FindIndex(x => x.Str == word) + 100).ToString("D6");
            else
                return null;
        }

        /// <summary>
        /// On-web corpora keep frequency-rank order and others are sorted alphabetically. The
        /// result is empty for a corpus whose frequency list was not loaded.
        /// </summary>
        internal virtual string[] GetVocab()
        {
            string[] res;
            if (OnWeb)
                res = FrequencyRankedFreqs.Select(x => x.Str).ToArray();
            else
                res = FrequencyRankedFreqs.Select(x => x.Str).OrderBy(x => x).ToArray();
            return res;
        }
    }

    public class SLCorpusFactory
    {
        public SLCorpusFactory()
        {
        }

        /// <summary>
        /// The supercorpus flag wins over the name. Otherwise a tilde name makes a subcorpus
        /// appended to its parent's Subcorpora in ini order, which is the order SetBounds indices
        /// refer to.
        /// </summary>
        public SLCorpus GetNewCorpus(SLCorporaManager corpora, string name, int minFreq, long N, bool onWeb, bool gzipped, bool usesSlidingWindow, bool isSuperCorpus, int[] distances)
        {
            SLCorpus newCorpus;
            if (isSuperCorpus)
                newCorpus = new SLSupercorpus();
            else if (SLCorpusNameInterpreter.HasSubcorpusName(name))
            {
                string parentName = SLCorpusNameInterpreter.GetParentCorpusName(name);
                SLSupercorpus superCorpus = corpora.GetSupercorpus(parentName);
                newCorpus = new SLSubcorpus(superCorpus);
                superCorpus.Subcorpora.Add((SLSubcorpus)newCorpus);
            }
            else
                newCorpus = new NormalSLCorpus();

            newCorpus.Initialize(corpora, name, minFreq, N, onWeb, gzipped, usesSlidingWindow, distances);
            return newCorpus;
        }
    }

    /// <summary>
    /// Subcorpus names take the form tilde, parent name, space, subset name.
    /// </summary>
    public static class SLCorpusNameInterpreter
    {
        public static bool HasSubcorpusName(string corpusName)
        {
            return corpusName.StartsWith("~");
        }

        public static string GetSubcorpusName(string supercorpusName, string subsetName)
        {
            return "~" + supercorpusName + " " + subsetName;
        }

        /// <summary>
        /// Example: ~Web 2010 splits to ~Web, giving Web. AssertFailed does not throw, so execution
        /// continues past a failed check.
        /// </summary>
        public static string GetParentCorpusName(string corpusName)
        {
            if (!HasSubcorpusName(corpusName))
                SanityCheck.AssertFailed();
            if (!corpusName.Contains(' '))
                SanityCheck.AssertFailed();

            return corpusName.Split(' ')[0].Substring(1);
        }

        /// <summary>
        /// Returns the second space-separated token, so ~Web 2010 extra gives only 2010.
        /// </summary>
        public static string GetSubsetName(string corpusName)
        {
            if (!HasSubcorpusName(corpusName))
                SanityCheck.AssertFailed();
            if (!corpusName.Contains(' '))
                SanityCheck.AssertFailed();
            return corpusName.Split(' ')[1];
        }
    }

    public class NormalSLCorpus : SLCorpus
    {
        public NormalSLCorpus() { }
    }

    public class SLSubcorpus : SLCorpus
    {
        /// <summary>
        /// Set once at construction by the factory; supplies vocabulary, frequency IDs and path
        /// names.
        /// </summary>
        public SLSupercorpus Parent { get; set; }

        public SLSubcorpus(SLSupercorpus parent)
        {
            this.Parent = parent;
        }

        internal override string GetFrequencyFile(string name)
        {
            return SLCorporaManager.DependencyDir + Parent.Name + " freqs/" + SLCorpusNameInterpreter.GetSubsetName(name) + "_freqs.txt";
        }
        internal override string GetExtraFrequencyFile(string name)
        {
            return SLCorporaManager.DependencyDir + Parent.Name + " extra freqs/" + SLCorpusNameInterpreter.GetSubsetName(name) + "_rare_freqs.txt";
        }
        /// <summary>
        /// Of the three path overrides, only this one is used during Initialize, since subcorpora
        /// skip the frequency files; Idx.DocLengthDirSuffix sits between parent name and subset
        /// name.
        /// </summary>
        internal override string GetDocumentLengthsFile(string name)
        {
            return SLCorporaManager.DependencyDir + Parent.Name + Idx.DocLengthDirSuffix + SLCorpusNameInterpreter.GetSubsetName(name) + ".txt";
        }

        internal override string[] GetVocab()
        {
            return Parent.GetVocab();
        }

        public override string GetFrequencyIDOf(string word)
        {
            return Parent.GetFrequencyIDOf(word);
        }

        /// <summary>
        /// For parent Web and name ~Web 2010 this appends web/web.2010.clean/ to WWWRoot.
        /// </summary>
        public override string GetWWWDir()
        {
            string parentName = Parent.Name.ToLower();
            string subsetName = SLCorpusNameInterpreter.GetSubsetName(Name);
            return WWWRoot + parentName + "/" + parentName + "." + subsetName + ".clean/";
        }

    }

    /// <summary>
    /// Owns its subcorpora and a selected inclusive index range over them; its frequency lists come
    /// from its own files.
    /// </summary>
    public class SLSupercorpus : SLCorpus
    {
        public List<SLSubcorpus> Subcorpora { get; set; }
        public int StartIndex { get; private set; }
        public int EndIndex { get; private set; }
        /// <summary>
        /// Ignores the N from the ini line and sums N over the selected subcorpora; with bounds 0
        /// to 1 and subcorpus N values of 100 and 250 it gives 350.
        /// </summary>
        public override long N
        {
            get
            {
                long res = 0;
                foreach (SLSubcorpus sc in SelectedCorpora())
                    res += sc.N;
                return res;
            }
        }

        public SLSupercorpus()
        {
            this.Subcorpora = new List<SLSubcorpus>();
        }

        /// <summary>
        /// Swaps reversed bounds, so SetBounds(5, 2) stores 2 to 5. Indices are not checked here;
        /// one out of range throws when SelectedCorpora is enumerated.
        /// </summary>
        internal void SetBounds(int startIndex, int endIndex)
        {
            StartIndex = startIndex;
            EndIndex = endIndex;
            if (endIndex < startIndex)
            {
                StartIndex = endIndex;
                EndIndex = startIndex;
            }
        }

        /// <summary>
        /// Lazily yields subcorpora from StartIndex through EndIndex inclusive. Before any
        /// SetBounds both are 0, so only the first is yielded, and an empty list throws.
        /// </summary>
        public IEnumerable<SLSubcorpus> SelectedCorpora()
        {
            for (int i = this.StartIndex; i <= this.EndIndex; i++)
                yield return this.Subcorpora[i];
        }

        internal override SortedDictionary<string, long> GetFreqsAsSortedDictionary()
        {
            SortedDictionary<string, long> res = new SortedDictionary<string, long>();
            foreach (ScoredString e in GetFrequencyRankedFreqs())
            {
                res.Add(e.Str, e.Freq);
            }
            return res;
        }
        internal override SortedDictionary<string, long> GetExtraFreqsAsSortedDictionary()
        {
            SortedDictionary<string, long> res = new SortedDictionary<string, long>();
            foreach (ScoredString e in GetExtraFreqs())
            {
                res.Add(e.Str, e.Freq);
            }
            return res;
        }
    }

}
