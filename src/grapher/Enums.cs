/*
 * Declares a two-value graph height mode and constant file-name and directory-name suffix strings.
 */
namespace grapher {
    enum GraphHeightType { Variable, Fixed };

    public static class Idx {
        public const string GZSuffix = "_idx.txt.gz";
        public const string Suffix = "_idx.txt";
        public const string DownloadDirSuffix = " Downloaded index files/";
        public const string DocLengthDirSuffix = " Document Lengths/";
    }
}
