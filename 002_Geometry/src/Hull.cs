/*
 * Holds a vertex list with its own count, a list of loop start offsets and a loop counter. The
 * constructor taking vertices closes the list by appending a copy of one stored vertex.
 */
namespace Geometry {
    public class Hull {
        public CountedList<Point2D> Vertices;
        public int VertexCount;
        public CountedList<int> Indices;
        public int Mode;

        public Hull(CountedList<Point2D> vertices) {
            this.Vertices = vertices;
            this.Vertices.Append(new Point2D(SingletonHolder124.Call(vertices.ItemAt(NumericResource.ReadInt32(4200))), VergeHolder.Call(vertices.ItemAt(NumericResource.ReadInt32(4204)))));
            this.VertexCount = this.Vertices.Count;
            this.Indices = new CountedList<int>();
            this.Mode = NumericResource.ReadInt32(4208);
        }

        public Hull() {
            this.Vertices = new CountedList<Point2D>();
            this.Indices = new CountedList<int>();
        }
    }
}
