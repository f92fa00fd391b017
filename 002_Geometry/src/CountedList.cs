/*
 * Wraps a List with a separately kept Count, so Count tracks appended values while Items may hold
 * an extra leading slot. Reads and writes go straight to Items through ItemAt, the indexer and
 * SetItem, and SetItem never changes Count.
 */
namespace Geometry {
    public class CountedList<T> {
        public System.Collections.Generic.List<T> Items;
        public int Count;

        public CountedList() {
            this.Items = new System.Collections.Generic.List<T>();
            this.Count = NumericResource.ReadInt32(4184);
        }

        public CountedList(int count, T value) {
            this.Items = new System.Collections.Generic.List<T>(count + NumericResource.ReadInt32(4188));
            for (int i = NumericResource.ReadInt32(4192);i <= count;i += NumericResource.ReadInt32(4196)) {
                this.Items.Add(value);
            }
            this.Count = count;
        }

        /// <summary>
        /// When Count is zero the value is stored twice, filling a leading slot ahead of the
        /// counted entry. Count then grows by a stored step.
        /// </summary>
        public void Append(T value) {
            if (this.Count == 0) {
                this.Items.Add(value);
            }
            this.Items.Add(value);
            this.Count += NumericResource.ReadInt32(4180);
        }

        public T ItemAt(int index) {
            return this.Items[index];
        }

        public T this[int index] {
            get { return ItemAt(index); }
        }

        public void SetItem(T value, int index) {
            this.Items[index] = value;
        }
    }
}
