/*
 * Computes an energy sum, a force at a given depth and two moment pairs from the section held in
 * `Graph`, `currentSample`, `Samples` and `Benchmarks`. The depth-based methods first map depth to
 * a projection level. They then take the current sample's projected length at that level, less the
 * lengths of connected samples. Each benchmark then adds a clamped strain or stress term.
 * `FirstCode`, `SecondCode` and `BaseYear` are counters that these methods advance on every call
 * or projection.
 */
using System.Windows.Forms;

namespace Geometry {
        public partial class BondYieldSolver {
        public double ComputeEnergy2() //Equation 9
        {
            double delta;

            // The level comes from `Spacing` scaled down by `Ratio` and taken off `Expiry`. For
            // example, `Expiry` 10, `Spacing` 6 and `Ratio` 2 give delta 7. A zero `Ratio` makes
            // this an infinity or NaN under double division.
            delta = Spacing / Ratio.Get(Graph);
            delta = Expiry - delta;

            double energy;
            energy = ConstantTable.GetDouble(3196);
            energy = Stiffness.Get(Graph) * Area.Get(Graph) * Top; //first term;
            // Taken together, the two lines give `Stiffness`*`Area`*(`Top`-`Base`). For example,
            // 2*3*(5-1) = 24.
            energy -= Base * Stiffness.Get(Graph) * Area.Get(Graph); //Equation 9 broken into three or four parts


            double term;
            double strain;
            strain = ConstantTable.GetDouble(3204);
            term = ConstantTable.GetDouble(3212);
            foreach (Benchmark benchmark in Benchmarks) //Second and third terms.
            {
                strain = LineGeometry.Interpolate(delta, ConstantTable.GetDouble(3220), Expiry, Parameter.Get(Graph), Sensitivity.Get(benchmark));
                // The strain's comparison with the table threshold picks the limiter. At or above
                // it, `LowerLimit` gets `-UpperBound`; below it, `UpperLimit` gets `+UpperBound`.
                if (strain >= ConstantTable.GetDouble(3228)) strain = LowerLimit.Invoke(-UpperBound, strain);
                else strain = Geometry.UpperLimit.Invoke(UpperBound, strain);
                // Each benchmark adds its clamped strain times `Modulus` and its own `Weight`.
                term = strain * Modulus.Get(Graph) * Weight.Get(benchmark);
                energy += term;
            }

            return energy;
        }


        public double ComputeForce(double depth)
        {
            FirstCode += ConstantTable.GetInt(3236); //Increment Counter
            double thickness = Expiry - depth;
            double scaled = Ratio.Get(Graph) * thickness;
            // level = `Expiry` - `Ratio`*(`Expiry` - depth). With `Expiry` 10, depth 4 and `Ratio`
            // 0.5: thickness 6, scaled 3, level 7. `ComputeSecondDerivative` repeats this mapping.
            double level = Expiry - scaled;
            Projection projection = currentSample.Project(level);
            BaseYear += ConstantTable.GetInt(3240);
            // Net length starts from the current sample at this level. Every projection also
            // advances `BaseYear` by a table step.
            double length = Length.Get(projection);

            foreach (Boundary sample in Samples) //POI's
                if (IsConnected.Get(sample)) //Accounted for (connected)
                {
                    // Only connected samples are projected, and their length at the same level is
                    // removed. Unconnected ones are skipped entirely.
                    projection = sample.Project(level);
                    BaseYear += ConstantTable.GetInt(3244);
                    length -= Length.Get(projection);
                }


            double force = ConstantTable.GetDouble(3256);
            // The base force is `Stiffness`*`Area` times the net length.
            force = Stiffness.Get(Graph) * Area.Get(Graph) * length;
            double strain = ConstantTable.GetDouble(3264);
            double term = ConstantTable.GetDouble(3272);


            foreach (Benchmark benchmark in Benchmarks) //POI's again, this time, add up the stuff needed for the rotation capacity and shift tangent points.
            {
                // The comparison is against the mapped level, not the raw depth. Benchmarks at or
                // above the level remove their `Weight`*`Stiffness`*`Area`.
                if (Sensitivity.Get(benchmark) >= level) //If POI is in elastic region, subtract out love
                   force -= Weight.Get(benchmark) * Stiffness.Get(Graph) * Area.Get(Graph);

                // Interpolation here uses the raw depth argument, unlike the level test above it.
                strain = LineGeometry.Interpolate(depth, ConstantTable.GetDouble(3280), Expiry, Parameter.Get(Graph), Sensitivity.Get(benchmark));
                if (strain >= ConstantTable.GetDouble(3288)) strain = LowerLimit.Invoke(-UpperBound, strain);
                else strain = Geometry.UpperLimit.Invoke(UpperBound, strain);
                term = strain * Modulus.Get(Graph) * Weight.Get(benchmark);
                force += term;
            }
            return force;


        }

        public Curve ComputeDerivative() //Calculate Love force, Eq 11.
        {
            double delta;
            delta = Spacing / Ratio.Get(Graph);
            delta = Expiry - delta;

            double momentX = ConstantTable.GetDouble(3296);
            double momentY = ConstantTable.GetDouble(3304);
            double strain = ConstantTable.GetDouble(3312);
            double stress = ConstantTable.GetDouble(3320);
            double force = ConstantTable.GetDouble(3328);
            // Each benchmark contributes a moment about `position`. X uses `Sensitivity` and Y
            // uses `Derivative`, with opposite signs.
            foreach (Benchmark benchmark in Benchmarks)
            {
                strain = LineGeometry.Interpolate(delta, ConstantTable.GetDouble(3336), Expiry, Parameter.Get(Graph), Sensitivity.Get(benchmark));
                stress = Modulus.Get(Graph) * strain;
                // Stress is clamped with ±`TimeFactor`*`DiscountFactor`, the sign chosen by
                // comparison with a table threshold.
                if (stress >= ConstantTable.GetDouble(3344)) //If |N|>|Ncr| , set derivative equal to minus yield stress.
                    stress = LowerLimit.Invoke(-TimeFactor.Get(Graph) * DiscountFactor.Get(Graph), stress);
                else stress = Geometry.UpperLimit.Invoke(TimeFactor.Get(Graph) * DiscountFactor.Get(Graph), stress);
                // This reduction applies to every benchmark here. `ComputeSecondDerivative`
                // applies it only at or above the level.
                stress -= Stiffness.Get(Graph) * Area.Get(Graph);
                force = stress * Weight.Get(benchmark);
                momentX += -force * (Sensitivity.Get(benchmark) - TagValueAccessor.Get(position));
                momentY += force * (Derivative.Get(benchmark) - TagNameAccessor.Get(position));

            }

            // The two moments are returned as one point wrapped in a `Curve`.
            return new Curve(new Point2D(momentX, momentY));





        }




        public Curve ComputeSecondDerivative(double depth)
        {
            SecondCode += ConstantTable.GetInt(3352); //Increment Counter
            double thickness = Expiry - depth;
            double scaled = Ratio.Get(Graph) * thickness;
            double level = Expiry - scaled;
            Projection projection = currentSample.Project(level);
            BaseYear += ConstantTable.GetInt(3356);
            double length = Length.Get(projection);
            // Length-weighted moments are built so the net section's centroid can be found after
            // the connected samples are removed.
            double firstMoment = length * Centroid.Get(projection);
            double secondMoment = length * Geometry.Offset.Get(projection);

            foreach (Boundary sample in Samples)
                if (IsConnected.Get(sample))
                {
                    projection = sample.Project(level);
                    BaseYear += ConstantTable.GetInt(3360);
                    length -= Length.Get(projection);
                    // Example: current length 10 with centroid 4, minus a connected length 2 with
                    // centroid 1, leaves length 8 and first moment 38. That gives centroidX 4.75.
                    firstMoment -= Length.Get(projection) * Centroid.Get(projection);
                    secondMoment -= Length.Get(projection) * Geometry.Offset.Get(projection);
                }

            double centroidX = ConstantTable.GetDouble(3364);
            double centroidY = ConstantTable.GetDouble(3372);
            // Dividing happens only when the net length differs from the table value. Otherwise
            // the centroids keep their table defaults.
            if (length != ConstantTable.GetDouble(3380))
            {
                centroidX = firstMoment / length;
                centroidY = secondMoment / length;
            }

            // The net section acts as a resultant of `Stiffness`*`Area`*length at its centroid. It
            // is taken about `position` with the same sign convention as the benchmark terms.
            double resultX = -Stiffness.Get(Graph) * Area.Get(Graph) * length * (centroidX - TagValueAccessor.Get(position));
            double resultY = Stiffness.Get(Graph) * Area.Get(Graph) * length * (centroidY - TagNameAccessor.Get(position));


            double strain = ConstantTable.GetDouble(3388);
            double stress = ConstantTable.GetDouble(3396);
            double force = ConstantTable.GetDouble(3404);


            foreach (Benchmark benchmark in Benchmarks)
            {
                strain = LineGeometry.Interpolate(depth, ConstantTable.GetDouble(3412), Expiry, Parameter.Get(Graph), Sensitivity.Get(benchmark));
                stress = Modulus.Get(Graph) * strain;
                if (stress >= ConstantTable.GetDouble(3420))
                    stress = LowerLimit.Invoke(-TimeFactor.Get(Graph) * DiscountFactor.Get(Graph), stress);
                else stress = Geometry.UpperLimit.Invoke(TimeFactor.Get(Graph) * DiscountFactor.Get(Graph), stress);
                // This benchmark gets the `Stiffness`*`Area` reduction only when its `Sensitivity`
                // reaches the level computed from depth.
                if (Sensitivity.Get(benchmark) >= level)
                    stress -= Stiffness.Get(Graph) * Area.Get(Graph);

                force = stress * Weight.Get(benchmark);
                resultX += -force * (Sensitivity.Get(benchmark) - TagValueAccessor.Get(position));
                resultY += force * (Derivative.Get(benchmark) - TagNameAccessor.Get(position));





            }
            // The result combines the section moment and all benchmark moments into a single
            // point.
            return new Curve(new Point2D(resultX, resultY));



        }
    }
}
