/*
 * Computes a weighted centroid of boundary samples and derives bounds, limits and extreme
 * benchmarks from it, with most starting values and comparison results read from ConstantTable.
 * The full constructor runs Recalculate, which calls ComputeCentroid, then ComputeBounds, then
 * InitializeElements, then combines Volatility. That order matters because each step reads fields
 * the previous one set: ComputeBounds reads currentSample and Top, and the Volatility step reads
 * EndNode. Translate maps every sample and benchmark and builds a fresh solver from them. The
 * static code fields are shared by all instances, and the four static comparers order cells by key
 * or id.
 */
using System.Collections.Generic;

namespace Geometry
{
    public partial class BondYieldSolver
    {
        private const double ClampLimit = -.005;
        private const int MaxIterations = 100;
        private const int TileSize = 100;
        private const int SectorCount = 36;
        private const int HalfWidth = 50;
        private const double TenthDegreeInRadians = 0.0017453292519943296;
        private const double Unity = 1;
        private const double Tolerance = .01;
        public List<Boundary> Samples;
        public List<Benchmark> Benchmarks;
        public int BenchmarkCount;
        public int SampleCount;

        public double Top;
        public double Expiry;
        public double LowerBound;
        /// <summary>
        /// Set by ComputeCentroid to the last non-excluded sample it visits; ComputeBounds then
        /// reads its expiry, lower bound, offset and scale.
        /// </summary>
        Boundary currentSample;
        public double Offset;
        public double Scale;
        public Benchmark MaxBenchmark;
        public Benchmark Medium;
        public Parameters Graph;
        public double Base;
        double UpperBound;
        public double UpperLimit;
        public double Spacing;
        public Cell EndNode;
        public Cell SurfaceElement;
        public Cell Origin;
        public Point2D position;
        public List<List<Cell>> Clusters;
        public List<List<Cell>> Layers;
        /// <summary>
        /// The full constructor replaces this with another table value, which Recalculate then
        /// combines; the parameterless constructor keeps this initial one.
        /// </summary>
        double Volatility = ConstantTable.GetDouble(3708);

        /// <summary>
        /// Leaves the lists and derived fields at their defaults and does not run Recalculate.
        /// </summary>
        public BondYieldSolver()
        {
        }

        public BondYieldSolver(
            List<Boundary> samples,
            List<Benchmark> benchmarks,
            Parameters graph)
        {
            Volatility = ConstantTable.GetDouble(3716);
            this.Samples = samples;
            this.SampleCount = samples.Count;
            this.Benchmarks = benchmarks;
            this.BenchmarkCount = benchmarks.Count;
            this.Graph = graph;
            Recalculate();
        }

        /// <summary>
        /// Read from the table once, when the type initializes, and shared by every instance;
        /// Translate increments ThirdCode on each call.
        /// </summary>
        public static int FirstCode = ConstantTable.GetInt(3724);
        public static int SecondCode = ConstantTable.GetInt(3728);
        public static int ThirdCode = ConstantTable.GetInt(3732);
        public static int CallCount = ConstantTable.GetInt(3736);
        public static int BaseYear = ConstantTable.GetInt(3740);
        public static double CurrentPosition = ConstantTable.GetDouble(3744);

        /// <summary>
        /// Returns the shared CallCount, not a separate fourth code field.
        /// </summary>
        public int GetFourthCode()
        {
            return BondYieldSolver.CallCount;
        }
        public int GetFirstCode()
        {
            return BondYieldSolver.FirstCode;
        }
        public int GetSecondCode()
        {
            return BondYieldSolver.SecondCode;
        }
        public int GetThirdCode()
        {
            return BondYieldSolver.ThirdCode;
        }

        public void ComputeCentroid()
        {
            double totalWeight = ConstantTable.GetDouble(1432);
            double weightedX = ConstantTable.GetDouble(1440);
            double weightedY = ConstantTable.GetDouble(1448);
            double centroidX = ConstantTable.GetDouble(1456);
            double centroidY = ConstantTable.GetDouble(1464);

            // The first pass sums weight and weight times coordinate over included samples only.
            foreach (Boundary sample in this.Samples)
            {
                if (sample.IsExcluded())
                {
                    continue;
                }
                this.currentSample = sample;
                totalWeight += sample.GetWeight();
                weightedX += sample.GetWeight() * sample.GetX();
                weightedY += sample.GetWeight() * sample.GetY();
            }

            double weight = ConstantTable.GetDouble(1472);

            // The second pass takes excluded samples off the sums, so the totals are included
            // minus excluded. For example, included weight 5 at y 2 and excluded weight 1 at y 4
            // give a total of 4 and a weighted y of 10 − 4 = 6, so the centroid y is 1.5.
            foreach (Boundary sample in this.Samples)
            {
                weight = sample.GetWeight();
                if (sample.IsExcluded())
                {
                    totalWeight -= weight;
                    weightedX -= weight * sample.GetX();
                    weightedY -= weight * sample.GetY();
                }
            }

            this.Top = totalWeight;
            // When the net weight equals this table value, the centroid comes from table
            // coordinates instead of a division.
            if (totalWeight != ConstantTable.GetDouble(1480))
            {
                centroidY = weightedY / totalWeight;
                centroidX = weightedX / totalWeight;
            }
            else
            {
                centroidY = ConstantTable.GetDouble(1488);
                centroidX = ConstantTable.GetDouble(1496);
            }
            this.position = new Point2D(centroidX, centroidY);

            // Depends only on the Graph factors, not on the samples.
            this.UpperBound =
                Graph.TimeFactor *
                Graph.DiscountFactor /
                Graph.Divisor;

        }

        public double ComputeEnergy()
        {
            double ay = ConstantTable.GetDouble(1504);
            double shears;

            foreach (Boundary pier in Samples)
            {
                // Included piers add their base plus weight times the limited vertical gap to the
                // centroid. Excluded piers subtract the same kind of term, each using its own
                // table argument. This reads position, so ComputeCentroid must have run first.
                if (!pier.IsExcluded())
                {
                    ay += pier.GetBase() + pier.GetWeight() * MathHelper.Limit(this.position.Y - pier.GetY(), ConstantTable.GetDouble(1512));
                }
                if (pier.IsExcluded())
                {
                    shears = pier.GetBase() + pier.GetWeight() *
                        MathHelper.Limit(this.position.Y - pier.GetY(), ConstantTable.GetDouble(1520));
                    ay -= shears;
                }
            }
            return ay;
        }

        public void InitializeElements()
        {
            this.Origin = BuildResult();
            this.EndNode = ComputeCentroid2();
            this.Clusters = new List<List<Cell>>();
            this.Layers = new List<List<Cell>>();
        }

        public void ComputeBounds()
        {
            // Needs ComputeCentroid to have run first, because currentSample is only set there.
            this.Expiry = this.currentSample.GetExpiry();
            this.LowerBound = this.currentSample.GetLowerBound();
            this.Offset = this.currentSample.GetOffset();
            this.Scale = this.currentSample.GetScale();
            // Both start from table-chosen entries. The loop then keeps the highest sensitivity in
            // MaxBenchmark and the lowest in Medium, and the strict comparisons keep the earlier
            // entry on ties.
            this.MaxBenchmark = Benchmarks[ConstantTable.GetInt(1528)];
            this.Medium = Benchmarks[ConstantTable.GetInt(1532)];
            foreach (Benchmark e in this.Benchmarks)
            {
                if (e.GetSensitivity() > this.MaxBenchmark.GetSensitivity())
                {
                    this.MaxBenchmark = e;
                }
                if (e.GetSensitivity() < this.Medium.GetSensitivity())
                {
                    this.Medium = e;
                }
                this.Base += e.GetWeight();
            }
            // The formula is (Top − Base)·F1·F2 − Base·Time·Discount, scaled by F3·F4. For
            // example, Top 10, Base 4, Time 2, Discount 0.5 and all other factors 1 give 6 − 4 =
            // 2.
            this.UpperLimit = ((this.Top - this.Base) * this.Graph.FirstFactor * this.Graph.SecondFactor - this.Base * this.Graph.TimeFactor * this.Graph.DiscountFactor) * this.Graph.ThirdFactor * this.Graph.FourthFactor;
            this.Spacing = this.Expiry - this.LowerBound;
            this.SurfaceElement = CreateEndPoint();
        }

        public void Recalculate()
        {
            this.ComputeCentroid();
            this.ComputeBounds();
            this.InitializeElements();
            // Uses EndNode, which InitializeElements sets just before, so this step must stay
            // last.
            this.Volatility = MathHelper.Combine(this.EndNode.GetId() * ConstantTable.GetDouble(1536), this.Volatility);
        }

        public BondYieldSolver Translate(Point2D offset, double angle)
        {
            // Changes the static counter for all instances, once per call.
            BondYieldSolver.ThirdCode += ConstantTable.GetInt(1544);
            List<Boundary> samples = new List<Boundary>();
            List<Benchmark> benchmarks = new List<Benchmark>();
            foreach (Boundary sample in this.Samples)
            {
                samples.Add(sample.Translate(offset, angle));
            }
            foreach (Benchmark benchmark in this.Benchmarks)
            {
                benchmarks.Add(benchmark.Translate(offset, angle));
            }

            // The constructor recalculates the new solver. Graph is passed through unchanged, and
            // this solver's own fields are left as they were.
            BondYieldSolver solver = new BondYieldSolver(samples, benchmarks, this.Graph);
            return solver;
        }

        /// <summary>
        /// Returns one table value for equal keys, another when the left key is greater, and a
        /// third otherwise. A NaN key fails both tests and gets the third value.
        /// </summary>
        public static int CompareByKey(Cell left, Cell right)
        {
            if (left.Key.Value == right.Key.Value)
            {
                return ConstantTable.GetInt(1548);
            }
            if (left.Key.Value > right.Key.Value)
            {
                return ConstantTable.GetInt(1552);
            }
            return ConstantTable.GetInt(1556);
        }
        /// <summary>
        /// Applies the same three-way pattern to the pair's double key, so pairs can be ordered by
        /// that key.
        /// </summary>
        public static int CompareByValue(KeyValuePair<double, Cell> left, KeyValuePair<double, Cell> right)
        {
            if (left.Key == right.Key)
            {
                return ConstantTable.GetInt(1560);
            }
            if (left.Key > right.Key)
            {
                return ConstantTable.GetInt(1564);
            }
            return ConstantTable.GetInt(1568);
        }
        /// <summary>
        /// Compares the ids of the cells at table-given positions in each list, so each list must
        /// be long enough for those indices.
        /// </summary>
        public static int CompareSequences(List<Cell> left, List<Cell> right)
        {
            if (left[ConstantTable.GetInt(1572)].GetId() == right[ConstantTable.GetInt(1576)].GetId())
            {
                return ConstantTable.GetInt(1580);
            }
            if (left[ConstantTable.GetInt(1584)].GetId() > right[ConstantTable.GetInt(1588)].GetId())
            {
                return ConstantTable.GetInt(1592);
            }
            return ConstantTable.GetInt(1596);
        }
        /// <summary>
        /// Three-way comparison of cell ids, with the results supplied by the table.
        /// </summary>
        public static int CompareValues(Cell left, Cell right)
        {
            if (left.GetId() == right.GetId())
            {
                return ConstantTable.GetInt(1600);
            }
            if (left.GetId() > right.GetId())
            {
                return ConstantTable.GetInt(1604);
            }
            return ConstantTable.GetInt(1608);
        }
    }
}
