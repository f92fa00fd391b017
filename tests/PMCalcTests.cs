/*
 * Checks BondYieldSolver's interaction results against hand calculations for one reinforced
 * rectangle: pure compression and tension, the balanced point, loads inside and outside the
 * surface, a constant-load slice, and the loss from a void. Expected values are built from the
 * same constants the solver gets, with the 0.65 and 0.8 factors applied in the test. Two smaller
 * checks cover CurveSegment's circle points and CrossRateConverter's code matching.
 */
using System;
using System.Collections.Generic;
using Geometry;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BondYieldSolver on a 300 x 500 rectangle with four 500 mm2 bars at 50 mm cover,
    /// f'c 30, fy 420, Es 200000 (N, mm). Compression is positive.
    /// </summary>
    public class PMCalcTests
    {
        const double Fc = 30, Fy = 420, Es = 200000, As = 2000, Ag = 300 * 500;
        /// <summary>
        /// 0.85 - 0.05 × (30 - 28) / 7 ≈ 0.8357, passed to the solver through Parameters.
        /// </summary>
        static readonly double Beta1 = 0.85 - 0.05 * (Fc - 28) / 7;

        static Polygon Rectangle()
        {
            return new Polygon(new List<Point2D> { new Point2D(0, 0), new Point2D(300, 0), new Point2D(300, 500), new Point2D(0, 500) });
        }

        static BondYieldSolver Solver(params Polygon[] regions)
        {
            // Four 500 mm2 bars, each 50 mm in from a corner: two at y = 50 and two at y = 450,
            // 2000 mm2 in all, matching As.
            var bars = new List<Parcel> { new Parcel("1", 500, 50, 50), new Parcel("2", 500, 250, 50), new Parcel("3", 500, 250, 450), new Parcel("4", 500, 50, 450) };
            return new BondYieldSolver(new List<Polygon>(regions), bars, new Parameters(Fc, Fy, Es, Beta1));
        }

        [Fact]
        public void PureCompressionAndTensionMatchHandValues()
        {
            BondYieldSolver solver = Solver(Rectangle());
            // p0 = 0.85 × 30 × (150000 - 2000) + 420 × 2000 = 3774000 + 840000 = 4614000 N. Times
            // 0.65 that is 2999100, and times 0.8 more it is 2399280.
            double p0 = 0.85 * Fc * (Ag - As) + Fy * As;
            Assert.Equal(0.65 * p0, solver.EndNode.Level, 6);
            Assert.Equal(0.8 * 0.65 * p0, solver.UpperLimit, 6);
            List<Cell> outline = solver.BuildOutline();
            // The outline starts at the capped value, compared to the whole newton. Full tension,
            // -0.9 × 420 × 2000 = -756000 N, must appear exactly in some cell.
            Assert.Equal(0.8 * 0.65 * p0, outline[0].Level, 0);
            Assert.Contains(outline, c => c.Level == -0.9 * Fy * As);
        }

        [Fact]
        public void BuildOutlineBalancedPointMatchesHandValues()
        {
            // Extreme tension bar at yield: c = 450 * 0.003 / (0.003 + 420 / 200000).
            double c = 450 * 0.003 / (0.003 + Fy / Es), a = Beta1 * c;
            // c ≈ 264.7 mm and a ≈ 221.2 mm, so the concrete force is about 1692000 N. The top
            // bars are strained to 0.003 × (264.7 - 50) / 264.7 ≈ 0.00243, above 420 / 200000 =
            // 0.0021, so they carry 420 less the displaced 25.5 N/mm2 over 1000 mm2.
            double concrete = 0.85 * Fc * 300 * a, top = (Fy - 0.85 * Fc) * 1000, bottom = -Fy * 1000;
            double p = concrete + top + bottom;
            // Moments are taken about mid-depth, y = 250. The block acts 250 - a/2 above it and
            // each bar pair sits 200 away; bottom is negative, so - bottom * 200 adds.
            double m = concrete * (250 - a / 2) + top * 200 - bottom * 200;
            // Index 50 of the outline is expected to be the balanced point. Root is the neutral
            // axis height, 500 - c ≈ 235.3, and Position.X holds the moment with a negative sign.
            Cell balanced = Solver(Rectangle()).BuildOutline()[50];
            Assert.Equal(500 - c, balanced.Root, 6);
            Assert.Equal(0.65 * p, balanced.Level, 0);
            Assert.Equal(-0.65 * m, balanced.Position.X, 0);
        }

        [Fact]
        public void EvaluateTellsInsideFromOutside()
        {
            BondYieldSolver solver = Solver(Rectangle());
            CalcResult inside = solver.Evaluate(1e6, 1e8);
            // Same axial load of 1e6 N; only the moment grows, from 1e8 to 5e8 N·mm.
            CalcResult outside = solver.Evaluate(1e6, 5e8);
            Assert.Equal(PMCalc.CheckStatus.Computed, inside.Status);
            Assert.Equal(PMCalc.CheckStatus.Exceeded, outside.Status);
            Assert.True(inside.Count > 1 && outside.Count < 1);
        }

        [Fact]
        public void SliceAtGivesClosedContourAroundTheAxis()
        {
            List<Cell> slice = Solver(Rectangle()).SliceAt(1e6);
            // 36 segments, with the last entry being the same object as the first, so the contour
            // is closed.
            Assert.Equal(37, slice.Count);
            Assert.Same(slice[0], slice[36]);
            double turn = 0;
            for (int i = 0; i < 36; i++)
            {
                Assert.Equal(1e6, slice[i].Level, 0);
                double step = slice[i + 1].Position.Angle - slice[i].Position.Angle;
                // Each angle step is wrapped into [-π, π] before it is summed, so crossing the ±π
                // cut counts as a small step. A total of ±2π means one full loop around the
                // origin.
                turn += step > Math.PI ? step - 2 * Math.PI : step < -Math.PI ? step + 2 * Math.PI : step;
            }
            Assert.Equal(2 * Math.PI, Math.Abs(turn), 6);
        }

        [Fact]
        public void VoidAreaIsTakenOff()
        {
            // A 100 × 100 square at x 100–200, y 200–300; the true argument makes it a void,
            // taking 10000 mm2 off Ag in the compression value.
            var hole = new Polygon(new List<Point2D> { new Point2D(100, 200), new Point2D(200, 200), new Point2D(200, 300), new Point2D(100, 300) }, true);
            BondYieldSolver solid = Solver(Rectangle()), hollow = Solver(Rectangle(), hole);
            Assert.Equal(0.65 * (0.85 * Fc * (Ag - 10000 - As) + Fy * As), hollow.EndNode.Level, 6);
            // At the balanced point the stress block reaches below y = 300 into the void.
            double a = Beta1 * 450 * 0.003 / (0.003 + Fy / Es);
            // The block spans from y = 500 - a ≈ 278.8 up to 500, so 21.2 mm of the 100 mm wide
            // void lies inside it. That gives 0.65 × 0.85 × 30 × 100 × 21.2 ≈ 35170 N less for the
            // hollow section.
            double lost = 0.65 * 0.85 * Fc * 100 * (300 - (500 - a));
            Assert.Equal(lost, solid.CreateStartPoint().Level - hollow.CreateStartPoint().Level, 6);
        }

        [Fact]
        public void CircleOutlineLiesOnTheCircle()
        {
            var circle = new CurveSegment(0, 0, 200, 4);
            // Points[0] at X = 100 means the point lies one radius from the centre at (0,0), so
            // the 200 argument is the diameter.
            Assert.Equal(100, circle.Points[0].X, 9);
            // Rebuilt from its own points, the segment must report the same 200 diameter.
            Assert.Equal(200, new CurveSegment(circle.Points).Diameter, 9);
        }

        [Fact]
        public void CrossRateConverterMatchesOnlyTableCodes()
        {
            // The unit names are hidden strings, so only codes made of their placeholders match.
            var same = new CrossRateConverter("#1283_#1303", "#1283_#1303");
            // With the same code on both sides, 10 converts to 10.
            Assert.Equal(10, same.ConvertViaBothRates(10));
            Assert.Throws<RateException>(() => new CrossRateConverter("KN_MM", "KN_MM"));
            Assert.Throws<RateException>(() => new CrossRateConverter("#1283_#1303", "#1288_#1303"));
        }
    }
}
