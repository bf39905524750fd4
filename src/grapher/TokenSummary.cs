/*
 * Parses one angle-bracketed, comma-separated record into a token, frequency, percentile and peak,
 * then formats it as text. The constructor is the only place the record is parsed. ToString(bool,
 * bool, bool) turns the percentile into a top or bottom phrase and joins the chosen fields inside
 * parentheses.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace grapher {
    class TokenSummary {
        public string Token { get; set; }
        public int Frequency { get; set; }
        public double Percentile { get; set; }
        public int Peak { get; set; }

        /// <summary>
        /// Captures the text inside the first pair of angle brackets.
        /// </summary>
        private Regex re = new Regex("<([^>]+)>");

        /// <summary>
        /// Constructor--only place instances can be created
        /// </summary>
        /// <param name="input">String of token, frequency, and percentile
        ///  separated by commas</param>
        public TokenSummary(string input) {
            // For example, "<new+york,12,97.5,3>" gives token "new york", frequency 12, percentile
            // 97.5 and peak 3, so the fields must come in that order.
            input = re.Match(input).Groups[1].Value;
            var data = input.Split(',');
            Token = data[0].Replace("+", " ");
            Frequency = int.Parse(data[1]);
            Percentile = double.Parse(data[2]);
            Peak = int.Parse(data[3]);
        }

        /// <summary>
        /// Get string representation of this object.
        /// </summary>
        /// <param name="writeFreq">Whether to print out frequency</param>
        /// <param name="writePercentile">Whether to print out percentile</param>
        /// <param name="writePeak">Whether to print out peak</param>
        public string ToString(bool writeFreq, bool writePercentile,
                               bool writePeak) {
            if (writeFreq || writePercentile || writePeak) {
                string percentileText = "";
                // Percentiles above 50 are shown as distance from the top, so 97.5 gives "top
                // 2.50%".
                if (Percentile > 50) {
                    percentileText = "top " + (100 - Percentile).ToString("N2")
                                     + "%";
                    // When 100 minus the percentile rounds to zero at two places, as for 100, it
                    // is reported as the smallest nonzero value.
                    if (percentileText == "top 0.00%")
                        percentileText = "top 0.01%";
                } else
                    percentileText = "bottom " + Percentile.ToString("N2")
                                     + "%";
                // A zero frequency replaces either phrase.
                if (Frequency == 0)
                    percentileText = "not found";
                // The "##" sequence is shown as a space here, as in the branch with no flags.
                var sb = new StringBuilder(Token.Replace("##", " "));
                sb.Append(" (");
                if (writeFreq) {
                    sb.Append("freq=").Append(Frequency);
                    // A separator is added only when a later field follows, so no comma sits
                    // before the closing parenthesis.
                    if (writePercentile || writePeak)
                        sb.Append(", ");
                }
                if (writePercentile) {
                    sb.Append(percentileText);
                    if (writePeak)
                        sb.Append(", ");
                }
                if (writePeak) {
                    sb.Append("peak=").Append(Peak);
                }
                sb.Append(")");

                return sb.ToString();
            } else
                return Token.Replace("##", " ");
        }
    }
}
