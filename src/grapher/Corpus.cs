/*
 * Named corpus whose virtual query methods, in this base form, call SanityCheck.AssertFailed and
 * return null or false.
 */
using System.Collections.Generic;

namespace grapher {
	public class Corpus {
		public string Name { get; set; }

		public override string ToString() {
			return Name;
		}

		public virtual List<ScoredString> GetFrequencyRankedFreqs() {
			SanityCheck.AssertFailed();
			return null;
		}

		public virtual bool SupportsPosTaggedSearches() {
			SanityCheck.AssertFailed();
			return false;
		}
	}
}
