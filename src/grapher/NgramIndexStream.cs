using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace grapher
{
    /* Summary:
     * Format of a file _idx.txt:
	 *          1821-3610 29322 31364
	 *          *1821-3584
	 *          *1821-3576
	 *          2010-1523529 103.0
	 *          *2010-1523547
	 *          *2010-1523554
	 *          *2010-1523558
	 *          *2010-1523560
	 * Each line consists of either
	 *      an absolute ngram locations, or
	 *      a relative ngram location in the format:
     *              lineStart - lineEnd
	 * Absolute ngram locations are delimited with a "*"
	 *
	 * The file first lists all ngrams with absolute locations ("line count" here being
	 * the line counter in the 1-gram token files), followed by those with relative locations
	 * If there are no absolute ngram locations given, then the "*lineCount" line is omitted
	 *
     */

    public class NgramIndexStream
    {
        #region properties
        public int Order { get; private set; }
        public string Ngram { get; private set; }
        #endregion

        #region private variables

        string[] ngramTokens;

        /// <summary>
        /// One reader per token, in ngram order; each reader only moves forward, so ReadIndices
        /// must be called with non-decreasing years.
        /// </summary>
        List<StreamReader> srs = new List<StreamReader>();
        string downloadDir = "";

        /*The below two hold the last pair of lines read from each token's stream*/
        string[] leftOff;
        string[] leftOff2;


        #endregion

        public NgramIndexStream(string ngram, string downloadDir)
        {
            Open(ngram, downloadDir);
        }

        /// <summary>
        /// Closes any readers still open from a previous ngram before opening one per token.
        /// </summary>
        public void Open(string ngram, string downloadDir)
        {
            this.downloadDir = downloadDir;

            Close();

            srs.Clear();

            ngram = ngram.ReduceWhitespace();
            Ngram = ngram;
            ngramTokens = ngram.Split(' ');
            leftOff = new string[ngramTokens.Length];
            leftOff2 = new string[ngramTokens.Length];
            Order = ngramTokens.Length;

            foreach (string ngramToken in ngramTokens)
            {
                srs.Add(new StreamReader(downloadDir + ngramToken + Idx.Suffix));
            }


        }

        /*Returns a dictionary with integer keys the document id and values a list of
         * indices.  Thus, for every document containing this ngram, the dictionary
         * has an entry with the document's id as the key and all of the probable 
         * locations of the ngram in the document as the value*/
        public Dictionary<int, HashSet<long>> ReadIndices(int year)
        {
            // map each year to list of lists
            Dictionary<string, Dictionary<int, HashSet<long>>> tokensToDocIDsToIndices = new Dictionary<string, Dictionary<int, HashSet<long>>>();

            int p = 0;

            while (p < Order)
            {
                string word = ngramTokens[p];
                // A repeated token is read only once per call, so later positions share the first
                // one's document map.
                if (!tokensToDocIDsToIndices.ContainsKey(word))
                {
                    tokensToDocIDsToIndices.Add(word, new Dictionary<int, HashSet<long>>());

                    // A null leftOff means the stream is untouched; the first line of every index
                    // file is expected to be empty.
                    if (leftOff[p] == null)
                    {
                        // if not then we're at the beginning -------------- we well assume
                        // no empty _idx.txt files 
                        string comesFromPrevious = srs[p].ReadLine();

                        if (comesFromPrevious != "") SanityCheck.AssertFailed();
                    }
                    else
                    {

                        // The last pair read on the previous call is logged now if its year
                        // matches; if it is past this year, this token has nothing for this year,
                        // and if it is before, reading goes on below.
                        int yearInWorkingLine = YearFromLine(leftOff[p]);

                        if (yearInWorkingLine == year)
                        {
                            int docIDToLog = DocIDFromLine(leftOff[p]);

                            Log(leftOff2[p], docIDToLog, word, ref tokensToDocIDsToIndices);
                        }
                        else if (yearInWorkingLine > year)
                        {
                            p++;
                            continue;
                        }
                    }


                    while (!srs[p].EndOfStream)
                    {
                        leftOff[p] = srs[p].ReadLine();
                        // Records come in pairs: a "year-docId" line followed by a line of
                        // space-separated positions.
                        leftOff2[p] = srs[p].ReadLine();

                        int yearInWorkingLine = YearFromLine(leftOff[p]);

                        if (yearInWorkingLine == year)
                        {
                            int docID = DocIDFromLine(leftOff[p]);

                            Log(leftOff2[p], docID, word, ref tokensToDocIDsToIndices);
                        }
                        else if (yearInWorkingLine > year)
                        {
                            // Stops on the first record past the year and leaves it in leftOff for
                            // the next call; records for earlier years are read and discarded.
                            break;
                        }
                    }

                }

                p++;
            }


            Dictionary<int, HashSet<long>> result = new Dictionary<int, HashSet<long>>();

            if (Order == 1)
            {
                result = tokensToDocIDsToIndices[ngramTokens[0]];
            }
            else
            {
                // how many tokens map to a given docID
                Dictionary<int, int> docIDToCount = new Dictionary<int, int>();
                foreach (KeyValuePair<string, Dictionary<int, HashSet<long>>> kvp in tokensToDocIDsToIndices)
                {
                    foreach (int docID in kvp.Value.Keys)
                    {
                        docIDToCount.Increment(docID);
                    }
                }

                // fetch docIDs that have nonzero count for all tokens
                int numUniqueTokens = tokensToDocIDsToIndices.Count;
                // Only documents where every distinct token appears can contain the whole ngram.
                HashSet<int> docIDsThatMayCompleteNgram = new HashSet<int>(docIDToCount.Where(x => x.Value == numUniqueTokens).Select(x => x.Key));

                foreach (int docID in docIDsThatMayCompleteNgram)
                {
                    // for each document count how many tokens agree on each start position
                    Dictionary<int, int> runningTally = new Dictionary<int, int>();

                    for (int i = 0; i < Order; i++)
                    {
                        // Throws if a token produced no entries this year.
                        HashSet<long> indices = tokensToDocIDsToIndices[ngramTokens[i]][docID];

                        foreach (long index in indices)
                        {
                            // Positions are narrowed to int, which assumes they stay below
                            // int.MaxValue.
                            int indexAsInt = (int)index;

                            // begining index so far assumed for this word position
                            int begOfNGram = indexAsInt - i;

                            runningTally.Increment(begOfNGram);
                        }
                    }

                    foreach (KeyValuePair<int, int> v in runningTally)
                    {
                        // A start counts only when all Order tokens agree on it. A repeated token
                        // uses the same positions for each of its slots, since they share one set.
                        if (v.Value == Order)
                        {
                            if (!result.ContainsKey(docID))
                                result.Add(docID, new HashSet<long>());

                            result[docID].Add(v.Key);
                        }
                    }
                }
            }

            return result;
        }

        private void Log(string line, int docID, string word, ref Dictionary<string, Dictionary<int, HashSet<long>>> tokensToDocIDsToIndices)
        {
            string[] s = line.Trim().Split(' ');

            HashSet<long> indices = new HashSet<long>(s.Select(x => long.Parse(x)));
            // Throws if the same document id shows up twice for one token.
            tokensToDocIDsToIndices[word].Add(docID, indices);
        }

        /*e.g., 1821-3542 -> 3542*/
        private int DocIDFromLine(string line)
        {
            return int.Parse(line.Substring(line.IndexOf('-') + 1));
        }

        /*e.g., *1821-1234 -> 1821; *0-1523562 -> 0*/
        int YearFromLine(string line)
        {
            // Characters 1 to 4 after a leading '*' hold the year, with a special case for year 0.
            // For "year-docId" lines without the leading '*', this reads offset by one.
            if (line.Substring(1, 2) == "0-")
                return 0;

            return int.Parse(line.Substring(1, 4));
        }

        public void Close()
        {
            foreach (var sr in srs)
                sr.Close();
        }

    }



}
