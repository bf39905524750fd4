/*
 * Pairs an axis value with a labeled flag; DecimalPlaces stays null unless set.
 */
namespace grapher {
    class Tick {
        public double Value { get; set; }
        public bool Labeled { get; set; }
        public int? DecimalPlaces { get; set; }

        public Tick(double value, bool labeled) {
            Value = value;
            Labeled = labeled;
        }
    }
}
