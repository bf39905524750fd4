/*
 * Loads, per year, the list of document lengths for a corpus, and sums them into a total token
 * count N over a year range. Each file in the corpus's length folder is named by its year, holds
 * one integer per line, and a line's position is that document's id. ComputeN first gathers
 * documents to exclude from the index files of the excluded ngrams. It then adds up lengths of
 * documents in the range, skipping years with no file, documents shorter than the minimum, and
 * excluded documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace grapher
{
    class IndexedDocumentLengths
    {
        internal Dictionary<int, List<int>> yearsToDocLengthLists = new Dictionary<int, List<int>>();

        public IndexedDocumentLengths(string corpusName)
        {
            string dir = "./dependencies/" + corpusName + Idx.DocLengthDirSuffix;
            string[] docLengthFilepaths = Directory.GetFiles(dir);
            foreach (string docLengthFilepath in docLengthFilepaths)
            {
                // File names must parse as integers. Two files with the same year stem would make
                // Add throw.
                int year = int.Parse(Path.GetFileNameWithoutExtension(docLengthFilepath));

                yearsToDocLengthLists.Add(year, File.ReadLines(docLengthFilepath).Select(x => int.Parse(x)).ToList());
            }
        }

        public long ComputeN(int startYear, int endYear, bool respectMinimumDocumentSize, int minimumDocumentSize, int proximity, string[] notAllowedInDocument, string downloadDir, out HashSet<string> disallowedDocs)
        {

            long result = 0;

            if (!respectMinimumDocumentSize)
                minimumDocumentSize = 0;

            disallowedDocs = new HashSet<string>();

            foreach (string ngram in notAllowedInDocument)
            {
                // Only lines starting with "*" are collected. The rest of the line, such as
                // "1821-3584", is stored as the "year-docid" key that the loop below rebuilds.
                using (StreamReader sr = new StreamReader(downloadDir + ngram + Idx.Suffix))
                {
                    while (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine().Trim();
                        if (line.StartsWith("*"))
                        {
                            string doc = line.Substring(1);

                            disallowedDocs.Add(doc);
                        }

                    }
                }
            }

            // With no exclusions, the loop skips building a "year-docid" string for every
            // document.
            bool nothingInDisallowedDocs = disallowedDocs.Count == 0;

            for (int year = startYear; year <= endYear; year++)
            {
                if (yearsToDocLengthLists.ContainsKey(year))
                {
                    var lengths = yearsToDocLengthLists[year];

                    string yearAndDashString = year.ToString() + "-";
                    for (int documentId = 0; documentId < lengths.Count; documentId++)
                    {
                        long lengthOfCurrentDocument = lengths[documentId];

                        // When the minimum is not respected it was set to 0 above, so a length of
                        // zero still passes this check.
                        if (lengthOfCurrentDocument < minimumDocumentSize)
                            continue;

                        if (nothingInDisallowedDocs)
                        {
                            result += lengthOfCurrentDocument;
                            continue;
                        }
                        else
                        {
                            string doc = yearAndDashString + documentId.ToString();
                            if (disallowedDocs.Contains(doc)) continue;

                            result += lengthOfCurrentDocument;
                        }
                    }
                }
            }


            return result;
        }
    }
}
