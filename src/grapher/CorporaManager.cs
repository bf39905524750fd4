/*
 * Holds the list of corpora, exposed through an overridable property.
 */
using System.Collections.Generic;

namespace grapher {
	public class CorporaManager {
		protected List<Corpus> corpusList = new List<Corpus>();
		public virtual List<Corpus> CorpusList { get { return corpusList; } }
	}
}
