namespace grapher
{
    /// <summary>
    /// The toolset's main window is not part of this program; only the two enums that graph files
    /// name and GraphForm and GraphInfo read are kept here.
    /// </summary>
    public static class Form1
    {
        public enum VerticalAxisType { ConditionalProbability, RelativeProbability, SmoothedDPF };
        public enum GraphKindType { Original, Multibaseline };
    }
}
