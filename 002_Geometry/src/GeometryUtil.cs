/*
 * Splits a closed vertex ring along a line and keeps one side of it. BuildHull copies the points
 * into a closed Hull and tests the sign of the line equation at each edge end. It inserts a point
 * wherever an edge crosses the line, sorts those crossings along the line and links them in pairs.
 * It then follows the successor links to copy each resulting loop back into the Hull. ComputeArea
 * supplies the signed sum whose sign sets the sort direction, and a successor of zero means a
 * vertex has no outgoing link.
 */
namespace Geometry {
    internal class GeometryUtil {
        public GeometryUtil() {
        }

        /// <summary>
        /// For each vertex and the one after it, adds the difference of their
        /// SingletonHolder124.Call values times the sum of their VergeHolder.Call values, scaled by
        /// a stored factor. It reads past the last counted vertex through the closing copy appended
        /// by the Hull constructor. E.g. (0,0) then (2,1) gives (2−0)·(1+0)=2 before scaling.
        /// </summary>
        public static double ComputeArea(Hull hull) {
            int index;
            double area = NumericResource.ReadDouble(4212);
            for (index = NumericResource.ReadInt32(4220);index < hull.VertexCount;index += NumericResource.ReadInt32(4240)) {
                area += (SingletonHolder124.Call(hull.Vertices.ItemAt(index + NumericResource.ReadInt32(4224))) - SingletonHolder124.Call(hull.Vertices.ItemAt(index))) * (VergeHolder.Call(hull.Vertices.ItemAt(index + NumericResource.ReadInt32(4228))) + VergeHolder.Call(hull.Vertices.ItemAt(index))) * NumericResource.ReadDouble(4232);
            }
            return area;
        }

        /// <summary>
        /// keepPositive picks which sign of the line equation is kept. The returned Hull is the
        /// copied input rewritten in place, with Mode counting loops and Indices holding each
        /// loop's start offset.
        /// </summary>
        public static Hull BuildHull(System.Collections.Generic.List<Point2D> points, Point2D lineStart, Point2D lineEnd, bool keepPositive) {
            // Builds fresh Point2D values from the two coordinate calls. With an empty list there
            // is nothing for the Hull constructor to copy, and the List indexer throws.
            CountedList<Point2D> vertices = new CountedList<Point2D>();
            foreach (Point2D point in points) {
                vertices.Append(new Point2D(SingletonHolder124.Call(point), VergeHolder.Call(point)));
            }
            Hull hull = new Hull(vertices);
            int index;
            int position;
            int current = NumericResource.ReadInt32(4244);
            int start = NumericResource.ReadInt32(4248);
            Hull result = new Hull();
            int originalCount = hull.VertexCount;
            // next holds each vertex's successor index, one step ahead, and its last entry is set
            // to a stored wrap value.
            CountedList<int> next = new CountedList<int>();
            for (index = NumericResource.ReadInt32(4252);index < hull.VertexCount;index += NumericResource.ReadInt32(4260)) {
                next.Append(index + NumericResource.ReadInt32(4256));
            }
            next.Append(NumericResource.ReadInt32(4264));
            double lineA;
            double lineB;
            double lineC;
            // When both line points share the SingletonHolder124.Call value, the slope would
            // divide by zero. Fixed coefficients are used instead, with C set to minus that shared
            // value.
            if (SingletonHolder124.Call(lineStart) == SingletonHolder124.Call(lineEnd)) {
                lineA = NumericResource.ReadDouble(4268);
                lineB = NumericResource.ReadDouble(4276);
                lineC = -SingletonHolder124.Call(lineStart);
            } else {
                // A is rise over run and C the intercept, so A·s + B·v + C is the signed value
                // tested below. E.g. from (0,1) to (2,5): A=2 and C=1.
                lineA = (VergeHolder.Call(lineEnd) - VergeHolder.Call(lineStart)) / (SingletonHolder124.Call(lineEnd) - SingletonHolder124.Call(lineStart));
                lineB = NumericResource.ReadDouble(4284);
                lineC = VergeHolder.Call(lineStart) - lineA * SingletonHolder124.Call(lineStart);
            }
            int side;
            if (keepPositive) {
                side = NumericResource.ReadInt32(4292);
            } else {
                side = NumericResource.ReadInt32(4296);
            }
            double previous = lineA * SingletonHolder124.Call(hull.Vertices.ItemAt(NumericResource.ReadInt32(4300))) + lineB * VergeHolder.Call(hull.Vertices.ItemAt(NumericResource.ReadInt32(4304))) + lineC;
            if (previous * side <= NumericResource.ReadDouble(4308)) {
                next.SetItem(NumericResource.ReadInt32(4316), NumericResource.ReadInt32(4320));
            }
            // inputCount is captured first because VertexCount grows as crossings are appended,
            // and those new points must not be tested as edge ends.
            int inputCount = hull.VertexCount;
            for (index = NumericResource.ReadInt32(4324);index <= inputCount;index += NumericResource.ReadInt32(4412)) {
                double value = lineA * SingletonHolder124.Call(hull.Vertices.ItemAt(index)) + lineB * VergeHolder.Call(hull.Vertices.ItemAt(index)) + lineC;
                // When both ends lie off the kept side, the current vertex's link is overwritten
                // and previous keeps its old value.
                if (previous * side <= NumericResource.ReadDouble(4328)) {
                    if (value * side <= NumericResource.ReadDouble(4336)) {
                        next.SetItem(NumericResource.ReadInt32(4344), index);
                        continue;
                    }
                }
                // Since the case above is excluded, this holds only when the two ends lie strictly
                // on opposite sides, so the edge from index − step to index crosses the line.
                if (previous * side < NumericResource.ReadDouble(4348) || value * side < NumericResource.ReadDouble(4356)) {
                    double dx = SingletonHolder124.Call(hull.Vertices.ItemAt(index - NumericResource.ReadInt32(4364))) - SingletonHolder124.Call(hull.Vertices.ItemAt(index));
                    double dy = VergeHolder.Call(hull.Vertices.ItemAt(index - NumericResource.ReadInt32(4368))) - VergeHolder.Call(hull.Vertices.ItemAt(index));
                    double cross = SingletonHolder124.Call(hull.Vertices.ItemAt(index - NumericResource.ReadInt32(4372))) * VergeHolder.Call(hull.Vertices.ItemAt(index)) - VergeHolder.Call(hull.Vertices.ItemAt(index - NumericResource.ReadInt32(4376))) * SingletonHolder124.Call(hull.Vertices.ItemAt(index));
                    // Solves the edge's line, given by dx, dy and their cross term, together with
                    // A·s + B·v + C = 0. The denominator is zero when the two lines are parallel.
                    double numeratorX = -(dx * lineC + lineB * cross);
                    double numeratorY = -(dy * lineC - lineA * cross);
                    double denominator = dy * lineB + dx * lineA;
                    Point2D intersection;
                    if (denominator != NumericResource.ReadDouble(4380)) {
                        intersection = new Point2D(numeratorX / denominator, numeratorY / denominator);
                    } else {
                        throw AlderHolder.Invoke(StringResource.ReadString(2784));
                    }
                    hull.VertexCount = hull.VertexCount + NumericResource.ReadInt32(4388);
                    hull.Vertices.Append(new Point2D(SingletonHolder124.Call(intersection), VergeHolder.Call(intersection)));
                    // On entering the kept side, the new point links to the current vertex. On
                    // leaving it, the previous vertex links to the new point, the current link is
                    // overwritten and the new point gets a stored link until pairing.
                    if (previous * side < NumericResource.ReadDouble(4392)) {
                        next.Append(index);
                    } else {
                        next.SetItem(hull.VertexCount, index - NumericResource.ReadInt32(4400));
                        next.SetItem(NumericResource.ReadInt32(4404), index);
                        next.Append(NumericResource.ReadInt32(4408));
                    }
                }
                previous = value;
            }
            // order maps sorted slots to crossing indices, and only the slots past originalCount
            // are filled and used.
            CountedList<int> order = new CountedList<int>(hull.VertexCount, NumericResource.ReadInt32(4416));
            for (index = originalCount + NumericResource.ReadInt32(4420);index <= hull.VertexCount;index += NumericResource.ReadInt32(4424)) {
                order.SetItem(index, index);
            }
            int orientation = SingletonHolder009.Invoke(ComputeArea(hull));
            // Holds each crossing's coordinate along the line. The coordinate used depends on
            // whether lineA matches a stored value.
            CountedList<double> positions = new CountedList<double>(hull.VertexCount, NumericResource.ReadDouble(4428));
            for (index = originalCount + NumericResource.ReadInt32(4436);index <= hull.VertexCount;index += NumericResource.ReadInt32(4448)) {
                if (lineA == NumericResource.ReadDouble(4440)) {
                    positions.SetItem(SingletonHolder124.Call(hull.Vertices.ItemAt(index)), index);
                } else {
                    positions.SetItem(VergeHolder.Call(hull.Vertices.ItemAt(index)), index);
                }
            }
            // Exchange sort of the crossings by orientation·position, swapping order and positions
            // together so they stay aligned. E.g. with orientation −1, positions 3 and 5 compare
            // −3 > −5 and swap, which gives descending order.
            for (index = originalCount + NumericResource.ReadInt32(4452);index <= hull.VertexCount - NumericResource.ReadInt32(4468);index += NumericResource.ReadInt32(4464)) {
                for (position = index + NumericResource.ReadInt32(4456);position <= hull.VertexCount;position += NumericResource.ReadInt32(4460)) {
                    if (orientation * positions.ItemAt(index) > orientation * positions.ItemAt(position)) {
                        int swapIndex = order.ItemAt(index);
                        order.SetItem(order.ItemAt(position), index);
                        order.SetItem(swapIndex, position);
                        double swapPosition = positions.ItemAt(index);
                        positions.SetItem(positions.ItemAt(position), index);
                        positions.SetItem(swapPosition, position);
                    }
                }
            }
            for (index = NumericResource.ReadInt32(4472);index <= (hull.VertexCount - originalCount) * NumericResource.ReadDouble(4496);index += NumericResource.ReadInt32(4492)) {
                position = originalCount + NumericResource.ReadInt32(4476) * index;
                // If the earlier crossing of a pair holds a zero link, it links to the later one.
                // Otherwise the later one links to the earlier.
                if (next.ItemAt(order.ItemAt(position - NumericResource.ReadInt32(4480))) == 0) {
                    next.SetItem(order.ItemAt(position), order.ItemAt(position - NumericResource.ReadInt32(4484)));
                } else {
                    next.SetItem(order.ItemAt(position - NumericResource.ReadInt32(4488)), order.ItemAt(position));
                }
            }
            hull.Mode = NumericResource.ReadInt32(4504);
            position = NumericResource.ReadInt32(4508);
            int total = NumericResource.ReadInt32(4512);
            result.Vertices = new CountedList<Point2D>(hull.VertexCount, new Point2D(NumericResource.ReadDouble(4516), NumericResource.ReadDouble(4524)));
            for (index = NumericResource.ReadInt32(4532);index <= hull.VertexCount;index += NumericResource.ReadInt32(4560)) {
                if (next.ItemAt(index) != 0) {
                    // position zero starts a new loop: Mode is bumped, the loop's offset is
                    // recorded in Indices, and the walk begins here.
                    if (position == 0) {
                        hull.Mode = hull.Mode + NumericResource.ReadInt32(4536);
                        hull.Indices.Append(total + NumericResource.ReadInt32(4540));
                        current = index;
                        start = index;
                    }
                    // Follows the successor links and copies each vertex to result at total +
                    // position. Each link is overwritten after it is read, and the walk ends back
                    // at start.
                    do {
                        position += NumericResource.ReadInt32(4544);
                        result.Vertices.SetItem(hull.Vertices.ItemAt(current), total + position);
                        int visited = current;
                        current = next.ItemAt(current);
                        next.SetItem(NumericResource.ReadInt32(4548), visited);
                    } while (current != start);
                    // Writes start once more to close the loop, then moves total past it.
                    position += NumericResource.ReadInt32(4552);
                    result.Vertices.SetItem(hull.Vertices.ItemAt(start), total + position);
                    total += position;
                    position = NumericResource.ReadInt32(4556);
                }
            }
            // Replaces the hull's vertices with the loops gathered in the scratch result, rebuilt
            // through Append.
            hull.VertexCount = total;
            hull.Vertices = new CountedList<Point2D>();
            for (index = NumericResource.ReadInt32(4564);index <= hull.VertexCount;index += NumericResource.ReadInt32(4568)) {
                hull.Vertices.Append(result.Vertices.ItemAt(index));
            }
            return hull;
        }
    }
}
