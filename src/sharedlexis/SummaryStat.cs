/*
 * Enumerates three summary statistic choices: SetSize, Median and SumOverFreq.
 */
namespace sharedlexis {
    enum SummaryStat { SetSize, Median, SumOverFreq };
}
