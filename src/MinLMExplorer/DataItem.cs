/*
 * Holds a named array of points, set by the constructor, whose text form is just its name.
 */
using static MinLMExplorer.LMProcessor;

namespace MinLMExplorer {
    class DataItem {
        public DataItem(string name, Pt[] data) {
            this.Name = name;
            // The caller's array reference is kept as is, so later edits to that array show
            // through Data.
            this.Data = data;
        }

        public string Name { get; private set; }

        public Pt[] Data { get; private set; }

        public override string ToString() {
            return Name;
        }
    }
}
